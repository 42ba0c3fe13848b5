-- 入口模块: 只绑定C#流程需要的回调 (切换场景, 退出)
local global = CS.GlobalCSharpCallLua.Get()
global.onChangeScene = function(sceneName)
    CS.UnityEngine.SceneManagement.SceneManager.LoadScene(sceneName)
end
global.showQuit = function()
    CS.UnityEngine.Application.Quit()
end
