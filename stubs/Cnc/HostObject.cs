// Stands in for the CAD host: placeholder until the host's model types come in.
namespace CncHost
{
}
