// Stands in for the CAD host: its My Dorriria model (IMyDorririaManager), which knows this seat's
// machine ID and holds the model of the user who signs in on it (IMyDorririaUser).
namespace CncHost
{
    public class MyDorririaModel : HostObject
    {
        public static MyDorririaModel Create()
        {
            MyDorririaModel model = new MyDorririaModel();
            model.Set("MID", "7C1E-40A9-93D2-5B86");
            model.Set("User", new HostObject());
            return model;
        }
    }
}
