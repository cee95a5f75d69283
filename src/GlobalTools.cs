/*
 * Static holder for process-wide game settings, storage keys and scene names, plus helpers that
 * move between scenes. Scene changes go through the PreLoading scene: GotoStage and
 * GotoNextStagePreLoading record the current scene in PreviousStage and the target in NextStage,
 * then load PreLoading. GotoNextStage later loads whatever NextStage holds. GotoInitDate sends the
 * game to the Empty scene while isUpToDate is false. All state is public static, so any code can
 * read or change it between calls.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Collections.Generic;

public class GlobalTools
{
    public static string pf { get; set; }
    public static bool create = true;
    public static bool btn = true;
    public static int sfx;  //声音
    public static int music;//音乐
    public static string serverid = "0"; //当前选择的服务器id
    public static bool Ads;  //官网广告开关
    #region 配置文件名
    public const string SettingPath = "GameSetting";  //游戏配置
    public const string LanguagePath = "Lan_zh_cn";   //语言
    #endregion

    #region 用户信息 拼接参数 
    public const string UserInfoPath = "UserInfo.txt";         //账户信息
    /// <summary>
    /// These keys share the UserInfo.txt prefix and differ only in the tag query part, so each one
    /// names a separate stored value.
    /// </summary>
    public const string IsGM = "UserInfo.txt?tag=IsGM";   //是否GM特权
    public const string IsSuper = "UserInfo.txt?tag=IsSuper";   //是否超级管理员
    public const string SelectSever = "UserInfo.txt?tag=SelectSever";   //上次选择服务器
    public const string Cache = "UserInfo.txt?tag=Cache";   //是否开启静态资源热更
    public const string CacheVersion = "UserInfo.txt?tag=version";   //静态资源版本号

    public const string UserInfoUsername = "UserInfo.txt?tag=username";  //账户名
    public const string UserInfoUserpsw = "UserInfo.txt?tag=userpsw";    //账户密码 
    public const string UserInfoSpeed = "UserInfo.txt?tag=speed";        //游戏速度
    public const string UserInfoScreen = "UserInfo.txt?tag=screen";      //是否高帧率
    public const string MuteMusic = "UserInfo.txt?tag=music";            //是否开启音乐
    public const string MuteSFX = "UserInfo.txt?tag=sfx";                //是否开启音效

    public const string ScreenMsg = "UserInfo.txt?tag=screenmsg";        //是否过滤世界聊天
    public const string ChatMsg = "UserInfo.txt?tag=chatmsg";            //是否过滤聊天信息
    public const string ChatHistoryMsg = "UserInfo.txt?tag=chathistorymsg";        //聊天信息历史记录
    public const string IsFirst = "UserInfo.txt?tag=first";       //初始化数据
    public const string SpeedGuide = "UserInfo.txt?tag=SpeedGuide"; //是否提示速度小于2被封
    public const string serverID = "UserInfo.txt?tag=serverid"; //上次的服务器ID
    public const string newHero = "UserInfo.txt?tag=newhero"; //新英雄入队开关

    // 渠道logo显示"UserInfo.txt?tag=logoPath"
    public const string logoPath = "UserInfo.txt?tag=logoPath";
    
    
    #endregion
    #region 场景枚举
    /// <summary>
    /// These strings are passed straight to SceneManager.LoadScene, so they must match scene names
    /// in the build.
    /// </summary>
    public const string IndexStage = "Index";
    public const string DebugStage = "Debug";
    public const string LoginStage = "Login";
    public const string DownLoadStage = "DownLoad";
    public const string PreLoadingStage = "PreLoading";
    public const string EmptyStage = "Empty";
    #endregion

    #region 游戏全局变量参数

    public static bool GameDebug = false;                     //不连接后台
    public static bool LoadLocal = false;                     //不检查资源
    public static bool VIP = false;                           //不连接后台 显示vip礼包
    public static bool THRID_SUPPORT = false;                  //第三方渠道支付开关 true 开启 false 关闭
    public static short GamePort;                             //链接游戏端口
    public static string GameUrl;                            //连接游戏地址
    public static string GameIP = string.Empty;
    public static string CacheUrl;                            //静态资源地址
    public static long ClientVer;                            //客户端版本 
    public static long CacheVer;                             //静态资源版本
    public static long ClientTime;                           //编译客户端时间
    public static short LogPort;                             //打点端口
    public static string LogIP = string.Empty;
    public static bool isUpToDate = false;                    //数据加载
    public static bool isBanshu;                              //是否半书模式
    public static bool isNewUser = false;                     //是否新用户
    public static string OPEN_ID = string.Empty;              //微信登陆获取
    public static string OPEN_KEY = string.Empty;
    public static Dictionary<string, PayProduct> payList = null;  //苹果支付商品信息缓存
    public static bool HasShare = true; 
    public static bool ret;
    public static int fwtime;
    #endregion

    #region 自定义函数
    /// <summary>
    /// 通过Load的 描述 进入正确场景
    /// </summary> 
    public static void GotoStage(string stageName)
    {
        GotoNextStagePreLoading(stageName);
    }
    /// <summary>
    /// Returns false and loads the Empty scene while data is not loaded yet. A caller that gets
    /// false should stop its own work, because the scene change has already been requested.
    /// </summary>
    public static bool GotoInitDate()
    {
        if (GlobalTools.isUpToDate == false)
        {
            SceneManager.LoadScene(GlobalTools.EmptyStage);
            return false;
        }
        return true;
    }
    /// <summary>
    /// 跳转到PreLoading页面
    /// </summary>
    /// <param name="nextStageName">下一个场景</param>
    public static void GotoNextStagePreLoading(string nextStageName)
    {
        // The current scene is recorded before loading. For example, calling from Login with
        // "Index" leaves PreviousStage as "Login" and NextStage as "Index".
        GlobalTools.PreviousStage = SceneManager.GetActiveScene().name;
        GlobalTools.NextStage = nextStageName;

        SceneManager.LoadScene(GlobalTools.PreLoadingStage);
		// LoadScene completes on the next frame, so this collection runs while the current scene
		// is still loaded.
		GC.Collect ();
    }


    /// <summary>
    /// 跳转到给定的场景
    /// </summary>
    public static void GotoNextStage()
    {
        // Relies on NextStage having been set beforehand. Without an earlier call it loads
        // DownLoad, the initial value of both stage fields.
        SceneManager.LoadScene(NextStage);
    }

    public static string PreviousStage = GlobalTools.DownLoadStage;
    public static string NextStage = GlobalTools.DownLoadStage;
	/// <summary>
	/// Default size is 640 by 1136; nothing in this class changes it.
	/// </summary>
	public static int screenWidth = 640;
	public static int screenHeight = 1136;
    #endregion
}
