/*
 * Keeps its GameObject alive across scene loads. When Init runs, it starts bundle loading unless
 * assets come from the editor, then initializes the Lua client with the shared game context. The
 * hall and parameter methods return fixed values or do nothing.
 */
using UnityEngine;

namespace NorvaBex.GameClient
{
    public class AppManager : MonoBehaviour
    {
        void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }

        void Init()
        {
            Debug.Log("AppManager.Init");
            if (!Context.Game.Config.IsEditorAssets)
            {
                Context.Game.BundleMgr.Init();
            }

            Context.Game.LuaClient.Init(Context.Game);
        }

        public bool IsRunInHall()
        {
            return false;
        }

        public enum Params
        {
            User,
            Password,
            IP,
            Port,
            Weixin_Img,
            Game_Id,
            Version,
        }

        public object GetParam(Params param)
        {
            return null;
        }

        public void BackHall()
        {
        }
    }
}
