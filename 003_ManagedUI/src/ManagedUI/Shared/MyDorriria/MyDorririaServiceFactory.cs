using System;

namespace ManagedUI.Shared.MyDorriria
{
    /// <summary>
    /// Hands out the process's one sign-in service, which keeps the session. The service is its own
    /// assembly (MyDorriria), installed beside the program and loaded by name.
    /// </summary>
    public static class MyDorririaServiceFactory
    {
        static readonly Lazy<IMyDorririaService> s_Instance = new Lazy<IMyDorririaService>(
            () => (IMyDorririaService)Activator.CreateInstance(Type.GetType("MyDorriria.MyDorririaService, MyDorriria", true)));

        public static IMyDorririaService GetInstance()
        {
            return s_Instance.Value;
        }
    }
}
