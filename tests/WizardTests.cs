/*
 * Drives each menu item through EditorApplication.ExecuteMenuItem with scripted standard input,
 * then checks the selection, scene objects and mesh assets it leaves behind. Run feeds the answers
 * to the wizard's fields, and SelectedMesh reads the active object's mesh, so it needs a selected
 * GameObject with a MeshFilter. Custom Plane takes its answers in this order: name, a flag, the
 * two grid counts, then a flag where "false" gives an XZ plane.
 */
using System;
using System.IO;
using System.Linq;
using UnityEditor;
using UnityEngine;
using Xunit;

// One class, so that the tests run one at a time over the stand-in's shared scene and assets.
public class WizardTests
{
    const string CustomPlane = "GameObject/Create Other/Custom Plane";

    // Runs a menu item as a user does, with the wizard's field answers one a line.
    static void Run(string menuItem, params string[] answers)
    {
        // Each answer is one line, read in field order, and an empty answer keeps the field's
        // current value.
        Console.SetIn(new StringReader(string.Join("\n", answers) + "\n"));
        Assert.True(EditorApplication.ExecuteMenuItem(menuItem));
    }

    static Mesh SelectedMesh()
    {
        return ((MeshFilter)((GameObject)Selection.activeObject).GetComponent(typeof(MeshFilter))).sharedMesh;
    }

    [Fact]
    public void CustomPlaneBuildsGridWithCollider()
    {
        Run(CustomPlane, "Floor", "true", "4", "3", "");

        GameObject floor = (GameObject)Selection.activeObject;
        Assert.Equal("Floor", floor.name);
        Assert.Equal(new[] { "Transform", "MeshFilter", "MeshRenderer", "BoxCollider" }, floor.GetComponents(typeof(Component)).Select(c => c.GetType().Name));
        Mesh mesh = SelectedMesh();
        Assert.Same(AssetDatabase.LoadAssetAtPath("Assets/Editor/Floor4x3XY.asset", typeof(Mesh)), mesh);
        // A 4 by 3 grid with 72 vertices has 6 per cell, and triangles 0 to 71 show that no vertex
        // is shared.
        Assert.Equal(72, mesh.vertices.Length);
        Assert.Equal(Enumerable.Range(0, 72), mesh.triangles);
        Assert.Equal(new Vector3(0.25f, 2f / 3, 0), mesh.vertices[30]);
        Assert.Equal(new Vector2(0.25f, 2f / 3), mesh.uv[30]);
        Assert.All(mesh.normals, n => Assert.Equal(Vector3.back, n));
    }

    [Fact]
    public void SetRotationTurnsEverySelectedObject()
    {
        GameObject first = new GameObject();
        GameObject second = new GameObject();
        Selection.objects = new[] { first, second };

        Run("Edit/Set Rotation", "10", "45", "-30");

        Assert.Equal(new Vector3(10, 45, -30), first.transform.eulerAngles);
        Assert.Equal(new Vector3(10, 45, -30), second.transform.eulerAngles);
    }

    [Fact]
    public void CountBelowOneMakesNothing()
    {
        GameObject selected = new GameObject();
        Selection.activeObject = selected;

        // A count of 0 creates no object and leaves the earlier selection in place.
        Run(CustomPlane, "Zero", "", "0", "2", "");

        Assert.Null(GameObject.Find("Zero"));
        Assert.Same(selected, Selection.activeObject);
    }

    [Fact]
    public void DefaultNameXZPlaneAndMeshReuse()
    {
        // Empty answers keep the name Plane, and the final "false" gives a flat XZ plane whose
        // normals point up.
        Run(CustomPlane, "", "", "2", "2", "false");
        Assert.Equal("Plane", Selection.activeObject.name);
        Mesh xz = SelectedMesh();
        Assert.Same(AssetDatabase.LoadAssetAtPath("Assets/Editor/Plane2x2XZ.asset", typeof(Mesh)), xz);
        Assert.All(xz.vertices, v => Assert.Equal(0, v.y));
        Assert.All(xz.normals, n => Assert.Equal(Vector3.up, n));

        // The same name, size and orientation reuse the stored mesh asset, while a different
        // orientation builds a new one.
        Run(CustomPlane, "", "", "2", "2", "false");
        Assert.Same(xz, SelectedMesh());

        Run(CustomPlane, "", "", "2", "2", "true");
        Assert.NotSame(xz, SelectedMesh());
        Assert.Equal(Vector3.back, SelectedMesh().normals[0]);
    }
}
