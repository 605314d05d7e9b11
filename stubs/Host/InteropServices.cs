// Stand-in for the host's interop namespace: the marker interface that a class visible to the
// host's macro language implements.
namespace Agilent.SoldaTor.Runtime.InteropServices
{
	public interface ICPVisible
	{
	}
}
