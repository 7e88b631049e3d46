using UnityEngine;
using System;

/// <summary>
/// Every hook is an empty default. A subclass overrides only the events it reports, and calls to
/// the rest do nothing.
/// </summary>
abstract class GameStatisticsPlatform
    {
        /// <summary>
        /// 游戏开始
        /// </summary>
        public virtual void OnStart()
        {

        }

        /// <summary>
        /// 游戏结束
        /// </summary>
        public virtual void OnEnd()
        { 

        }

        /// <summary>
        /// 点击登录按钮
        /// </summary>
        public virtual void OnClickLogin()
        { 
        
        }

        /// <summary>
        /// 登录成功
        /// </summary>
        public virtual void OnLoginSuccess()
        {

        }

        /// <summary>
        /// 选择服务器
        /// </summary>
        /// <param name="serverName"> </param>
        public virtual void OnSelectServer(String serverName)
        {
        }

        /// <summary>
        /// 出现创建角色界面
        /// </summary>
        public virtual void OnCreateRoleUI()
        {

        }

        /// <summary>
        /// 创建角色并开始游戏
        /// </summary>
        public virtual void OnCreateAndStartGame(String roleName, int occupation)
        { 
        
        }

        /// <summary>
        /// 玩家进入游戏
        /// </summary>
        public virtual void OnGettingGameWorld(String name, int level, int serverId, String serverName)
        {
        
        }

        /// <summary>
        /// 角色的等级提升
        /// </summary>
        public virtual void OnLevelUp(String name, int level)
        {
        
        }
    }
