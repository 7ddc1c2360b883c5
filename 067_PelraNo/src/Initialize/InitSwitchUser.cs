/*
 * Disposes and clears AfterLogin's task helper and closes the socket helper when present; the
 * socket reference itself stays set.
 */
namespace PelraNo.Initialize
{
  internal class InitSwitchUser
  {
    internal InitSwitchUser()
    {
      if (AfterLogin.ZrTaskHelper != null)
      {
        AfterLogin.ZrTaskHelper.Disposed();
        AfterLogin.ZrTaskHelper = null;
      }

      if (ZrSocket.Instance.SocketHelper != null)
      {
        ZrSocket.Instance.SocketHelper.Close();
      }
    }
  }
}
