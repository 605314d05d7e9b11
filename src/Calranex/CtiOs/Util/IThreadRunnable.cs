/*
 * Declares a contract whose only member is a parameterless Run method returning nothing.
 */
namespace Calranex.CtiOs.Util
{
	public interface IThreadRunnable
	{
		void Run();
	}
}
