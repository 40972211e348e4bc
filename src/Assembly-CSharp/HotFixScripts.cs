/*
 * Starts an XLua environment whose loader reads "<name>.lua.txt" from Hotfixfiles under the
 * application base directory, then requires 'hotfix'. Each module loaded this way whose name lacks
 * "Dispose" is recorded. OnDisable requires "<name>Dispose" for each recorded module, and
 * OnDestroy disposes the environment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using XLua;

public class HotFixScripts : MonoBehaviour
{
    List<string> files = new List<string>();
    private LuaEnv luaEnv;
    void Start()
    {
        luaEnv = new LuaEnv();
        //添加Lua脚本的搜索路径
        luaEnv.AddLoader(MyLoader);
        luaEnv.DoString("require 'hotfix'");
    }

    private byte[] MyLoader(ref string filePath)
    {
        //Hotfixfiles是我创建的存放lua文件的文件夹名称
        string luaFilePath = Path.Combine(AppContext.BaseDirectory, "Hotfixfiles", filePath + ".lua.txt");
        if (!File.Exists(luaFilePath))
        {
            return null;//不在Hotfixfiles中，交给其他加载器
        }
        if(!filePath.Contains("Dispose"))
        {
            files.Add(filePath);
        }
        return System.Text.Encoding.UTF8.GetBytes(File.ReadAllText(luaFilePath));
    }

    void OnDisable()
    {
        if(files.Count > 0)
        {
            foreach(string i in files)
            {
                luaEnv.DoString("require '"+i+"Dispose'");
            }
        }
    }

    void OnDestroy()
    {
        luaEnv.Dispose();
    }

    void Update()
    {
        
    }
}
