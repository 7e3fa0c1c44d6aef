// Does the Unity editor's part for the wizards in src/, and no more: a menu path on a line runs
// that menu item (its wizard asks its fields on the lines that follow), "select NAME NAME..."
// selects scene objects as the Hierarchy does, and each selected object is printed after each line.
using System;
using System.Linq;
using UnityEditor;
using UnityEngine;

public static class Program
{
    static void Main()
    {
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.StartsWith("select "))
            {
                Selection.objects = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(GameObject.Find).Where(o => o != null).ToArray();
            }
            else if (!EditorApplication.ExecuteMenuItem(line))
            {
                Console.WriteLine("No menu item " + line);
            }
            foreach (GameObject o in Selection.objects)
            {
                string text = o.name + " rotation " + o.transform.eulerAngles + " components " + string.Join(", ", o.GetComponents(typeof(Component)).Select(c => c.GetType().Name));
                MeshFilter mf = (MeshFilter)o.GetComponent(typeof(MeshFilter));
                if (mf != null)
                {
                    text += " mesh " + mf.sharedMesh.name + " vertices " + mf.sharedMesh.vertices.Length + " normal " + mf.sharedMesh.normals[0];
                }
                Console.WriteLine(text);
            }
        }
    }
}
