// Stand-in for Unity's UnityEngine.SceneManagement: only so that its using resolves; nothing calls it.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
