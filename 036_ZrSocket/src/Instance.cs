/*
 * Holds the one process-wide SocketHelper that Helper.Send uses; null until assigned.
 */
namespace ZrSocket
{
	public class Instance
	{
		public static SocketHelper SocketHelper { get; set; }
	}
}
