using UnityEngine;
using UnityEditor;

public class CreatePlane : ScriptableWizard
{
    public string optionalName;
    public bool addCollider;
    public int horizontalCount = 1;
    public int verticalCount = 1;
    public bool XYPlane=true;


    [MenuItem("GameObject/Create Other/Custom Plane")]
    static void CreateWizard()
    {
        ScriptableWizard.DisplayWizard("Create Plane", typeof(CreatePlane));
    }

    void OnWizardCreate()
    {
        // Zero or negative counts stop here, before any scene object is created.
        if(horizontalCount<1 || verticalCount<1)
        {
            Debug.LogError("Count must be greater than 0 for horizontal and vertical");
            return;
        }

        GameObject plane = new GameObject();
        if (!string.IsNullOrEmpty(optionalName))
        {
            plane.name = optionalName;
        }       
        else
        {
            plane.name = "Plane";
        }
        // The grid size and plane are part of the asset path, so each name, size and plane maps to
        // one mesh asset that later runs reuse instead of rebuilding.
        string assetName = "Assets/Editor/" + plane.name + horizontalCount + "x" + verticalCount + (XYPlane ? "XY" : "XZ") + ".asset";

        MeshFilter mf = (MeshFilter)plane.AddComponent(typeof(MeshFilter));
        plane.AddComponent(typeof(MeshRenderer));
        // A mesh already saved under this path is reused as it stands.
        Mesh newMesh =  (Mesh)AssetDatabase.LoadAssetAtPath(assetName,typeof(Mesh));

        if( newMesh == null) 
        {
            newMesh = new Mesh();
            newMesh.name = plane.name;
            int triangleCount = (horizontalCount * verticalCount) * 2;
            // Each cell is two unshared triangles of three vertices, so a 4x3 grid gives 12 cells,
            // 24 triangles and 72 vertices; past 65535 vertices the mesh needs 32-bit indices.
            int vertexCounts = triangleCount * 3;
            if (vertexCounts > ushort.MaxValue)
            {
                newMesh.indexFormat = UnityEngine.Rendering.IndexFormat.UInt32;
            }

            Vector3[] vertices = new Vector3[vertexCounts];
            Vector3[] normals = new Vector3[vertexCounts];
            Vector2[] uvs = new Vector2[vertexCounts];
            // The triangle list is just 0..n-1 in order, so winding comes entirely from the a, c,
            // d / d, b, a order written below.
            int[] triangles = new int[vertexCounts];

            for (int t = 0; t < vertexCounts; t++)
            {
                triangles[t] = t;
                // The winding below makes the XY plane face -Z and the XZ plane face +Y.
                normals[t] = XYPlane ? Vector3.back : Vector3.up;
            }

            for (int x = 0; x < horizontalCount; x++)
            {
                for (int y = 0; y < verticalCount; y++)
                {
                    // Cells are laid out column by column, each taking six consecutive slots, so
                    // in a 4x3 grid cell x=1,y=2 starts at (2 + 1*3) * 6 = 30.
                    int index = (y + x * verticalCount) * 6;
                    //each x,y belongs to 6 vertices that defines the position of the plane.
                    //the value of normalised x and y (between 0-1) depends on
                    //the plane up vector 

                    if (XYPlane)
                    {
                        //when we dealing with UI it gets confusing as Y is default up axis. So need this options to have a 2D plane with x and y.

                        //cordinates
                        Vector3 a = new Vector3((float)x / horizontalCount, ((float)y / verticalCount), 0f);
                        // Positions span 0..1 on both axes whatever the counts, so more cells make
                        // smaller tiles, not a larger plane, and the pivot sits at one corner.
                        Vector3 b = new Vector3(((float)(x + 1) / horizontalCount),((float)y / verticalCount),0);
                        Vector3 c = new Vector3((float)x / horizontalCount, ((float)(y + 1) / verticalCount), 0f);
                        Vector3 d = new Vector3(((float)(x + 1) / horizontalCount),((float)(y + 1) / verticalCount), 0f);
                        //uv coordinates,normalised between 1-0.
                        Vector2 uva = new Vector2((float)x / horizontalCount,((float)y / verticalCount));
                        Vector2 uvb = new Vector2(((float)(x + 1) / horizontalCount),((float)y / verticalCount));
                        Vector2 uvc = new Vector2((float)x / horizontalCount, ((float)(y + 1) / verticalCount));
                        Vector2 uvd = new Vector2(((float)(x + 1) / horizontalCount),((float)(y + 1) / verticalCount));
                


                        Debug.Log(uva + "  " + uvc);
                        vertices[index] = a;
                        vertices[index + 1] = c;
                        // The same vertex order is used for both orientations, so which side faces
                        // the camera depends on the plane chosen.
                        vertices[index + 2] = d;
                        vertices[index + 3] = d;
                        vertices[index + 4] = b;
                        vertices[index + 5] = a;

                        uvs[index] = uva;
                        uvs[index + 1] = uvc;
                        uvs[index + 2] = uvd;
                        uvs[index + 3] = uvd;
                        uvs[index + 4] = uvb;
                        uvs[index + 5] = uva;
                    }
                    else
                    {
                        //XZ Plane
                        //positions
                        Vector3 a = new Vector3((float)x / horizontalCount, 0, ((float)y / verticalCount));
                        Vector3 b = new Vector3(((float)(x + 1) / horizontalCount),  0, ((float)y / verticalCount));
                        Vector3 c = new Vector3((float)x / horizontalCount, 0,((float)(y + 1) / verticalCount));
                        Vector3 d = new Vector3(((float)(x + 1) / horizontalCount), 0, ((float)(y + 1) / verticalCount));
                        // UV Set
                        Vector2 uva = new Vector2((float)x / horizontalCount,((float)y / verticalCount));
                        Vector2 uvb = new Vector2(((float)(x + 1) / horizontalCount),((float)y / verticalCount));
                        Vector2 uvc = new Vector2((float)x / horizontalCount, ((float)(y + 1) / verticalCount));
                        Vector2 uvd = new Vector2(((float)(x + 1) / horizontalCount), ((float)(y + 1) / verticalCount));

                        Debug.Log(uva + "  " + uvc);
                        vertices[index] = a;
                        vertices[index + 1] = c;
                        vertices[index + 2] = d;
                        vertices[index + 3] = d;
                        vertices[index + 4] = b;
                        vertices[index + 5] = a;

                        uvs[index] = uva;
                        uvs[index + 1] = uvc;
                        uvs[index + 2] = uvd;
                        uvs[index + 3] = uvd;
                        uvs[index + 4] = uvb;
                        uvs[index + 5] = uva;
                    }
                }
            }


            newMesh.vertices = vertices;
            newMesh.normals = normals;
            newMesh.uv = uvs;
            // Triangles are assigned after vertices, because the indices are checked against the
            // vertex array already on the mesh.
            newMesh.triangles = triangles;
        
       

            // CreateAsset fails if the Assets/Editor folder does not exist.
            AssetDatabase.CreateAsset(newMesh, assetName);
            AssetDatabase.SaveAssets();
        }

        // The shared mesh is the saved asset, so editing it in one scene object changes every
        // plane built with the same name and size.
        mf.sharedMesh = newMesh;

        if(addCollider)
        {
            plane.AddComponent(typeof(BoxCollider));
        }

        Selection.activeObject = plane;
    }
}

public class SetRotation : ScriptableWizard
{
    public float xRotation;
    public float yRotation;
    public float zRotation;
      
    [MenuItem("Edit/Set Rotation")]
    static void CreateWizard()
    {
        ScriptableWizard.DisplayWizard("Set Rotation", typeof(SetRotation));
    }

    void OnWizardCreate()
    {
        foreach (Transform t in Selection.transforms)
        {
            // Setting world Euler angles replaces the current rotation of each selected object
            // rather than adding to it.
            t.eulerAngles = new Vector3(xRotation, yRotation, zRotation);
        }
    }
}
