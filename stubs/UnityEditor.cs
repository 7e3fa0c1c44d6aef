// Stand-in for the part of the Unity editor (UnityEditor) that src/ calls: the menu, the wizard
// window as prompts on standard input, assets and the selection kept in memory. It is not Unity.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityEditor
{
    [AttributeUsage(AttributeTargets.Method)]
    public class MenuItem : Attribute
    {
        public string menuItem;

        public MenuItem(string itemName)
        {
            menuItem = itemName;
        }
    }

    public static class EditorApplication
    {
        public static bool ExecuteMenuItem(string menuItemPath)
        {
            foreach (Type type in typeof(MenuItem).Assembly.GetTypes())
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    MenuItem item = method.GetCustomAttribute<MenuItem>();
                    if (item != null && item.menuItem == menuItemPath)
                    {
                        method.Invoke(null, null);
                        return true;
                    }
                }
            }
            return false;
        }
    }

    public class ScriptableWizard
    {
        // The wizard window: each public field of the wizard is asked on standard input, where an
        // empty line keeps its value, then Create calls OnWizardCreate.
        public static ScriptableWizard DisplayWizard(string title, Type klass)
        {
            ScriptableWizard wizard = (ScriptableWizard)Activator.CreateInstance(klass);
            Console.WriteLine(title);
            foreach (FieldInfo field in klass.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                Console.WriteLine(field.Name + " (" + field.GetValue(wizard) + "):");
                string line = Console.ReadLine();
                if (!string.IsNullOrEmpty(line))
                {
                    field.SetValue(wizard, Convert.ChangeType(line, field.FieldType, CultureInfo.InvariantCulture));
                }
            }
            klass.GetMethod("OnWizardCreate", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(wizard, null);
            return wizard;
        }
    }

    public static class AssetDatabase
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static Object LoadAssetAtPath(string assetPath, Type type)
        {
            Object asset;
            return assets.TryGetValue(assetPath, out asset) && type.IsInstanceOfType(asset) ? asset : null;
        }

        public static void CreateAsset(Object asset, string path)
        {
            assets[path] = asset;
        }

        public static void SaveAssets()
        {
            // The assets are kept in memory only, so there is nothing to write.
        }
    }

    public static class Selection
    {
        public static Object[] objects = new Object[0];

        public static Object activeObject
        {
            get { return objects.Length > 0 ? objects[0] : null; }
            set { objects = new Object[] { value }; }
        }

        public static Transform[] transforms
        {
            get { return objects.OfType<GameObject>().Select(o => o.transform).ToArray(); }
        }
    }
}
