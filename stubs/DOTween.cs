// Stand-in for DOTween: HotUpdateNode imports the namespace and calls nothing in it.
namespace DG.Tweening
{
    public static class DOTween { }
}
