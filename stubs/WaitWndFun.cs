// Stand-in for the outside wait-window library WaitWnd: the constructor is all that is called.
namespace WaitWnd
{
    public class WaitWndFun
    {
    }
}
