/*
 * Keeps the scene the camera shows.
 */
namespace HotFix_Project
{
    public class CameraMgr
    {
        public SceneType curScene = SceneType.Hall;

        public void ChangeScene(SceneType sceneType) => curScene = sceneType;
    }
}
