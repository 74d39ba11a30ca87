// Stand-in for DOTween (DG.Tweening): only so that its using resolves; nothing calls it.
namespace DG.Tweening
{
    public static class DOTween
    {
    }
}
