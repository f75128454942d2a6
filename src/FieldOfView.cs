/*
 * Builds a flat fan-shaped mesh showing what this object can see, and answers whether a point lies
 * inside it unblocked. Awake gathers the objects tagged StaticCollisionObject,
 * DynamicCollisionObject and MapCollisionObject, and finds the VertexDBForFieldOfView holding
 * their mesh vertices. Each sampled FixedUpdate rebuilds fieldOfViewVertex in world space from
 * several kinds of ray hits: rays toward obstacle vertices, evenly spread detail rays, and the two
 * sector edges. The points are sorted by angle and framed by the eye position. SetVertexPosition
 * turns that list into local-space vertices and a triangle fan, and UpdateMesh uploads it.
 * IsPositionInFieldOfView tests points against the last polygon built.
 */
using UnityEngine;
using System.Collections.Generic;

public class FieldOfView : MonoBehaviour
{
    private MeshFilter meshFilter;
    private MeshRenderer meshRenderer;
    private Mesh mesh;
    /// <summary>
    /// These are mesh buffers sized by baseMeshVertexCount. Only the first fieldOfViewVertex.Count
    /// vertices are referenced by triangles; the rest of the triangle slots are collapsed to index
    /// 0.
    /// </summary>
    private Vector3[] vertices;
    private Vector2[] uvs;
    private Color[] colors;
    private int[] triIndices;

    public Material material;
    public Shader shader;

    #region Property for being usable outside script
    /// <summary>
    /// Radius of field of view
    /// </summary>
    public float radius = 10f;
	
	/// <summary>
	/// If using mobile device, set forMobile true
	/// </summary>
	public bool forMobile;

    /// <summary>
    /// The more it is, the more creates many fields.
    /// If It is so big, your game will speed down drastically
    /// </summary>
    public int fieldOfViewDetailLevel = 5;

    /// <summary>
    /// Max vertex count of rendering mesh
    /// The more this value is , better creating speed and low memory using
    /// if this value is overed, mesh is recreated with new value
    /// </summary>
    public int baseMeshVertexCount = 20;

    /// <summary>
    /// When base mesh vertex count over, auto extend to this value
    /// </summary>
    public float extendRatioForMeshVertexCount = 1.2f;

    /// <summary>
    /// Determine if Collision is occurred or not.
    /// If it is large yourGameObject(including detectableGameObject tagged 'DynamicCollisionObject') can find Collision Objects(tagged 'StaticCollisionObject' and 'MapCollisionObject') far from it.
    /// </summary>
    public float extendRatioForFindCollisionObjects = 1.5f;

    /// <summary>
    /// Full opening angle in degrees, centred on local forward. EachValueCheckBeforeStart keeps it
    /// in 0..360, e.g. -30 becomes 0 and 400 becomes 40.
    /// </summary>
    public float angle;

    /// <summary>
    /// Create field if detecteing object in this height
    /// This height is from your game object position
    /// </summary>
    public float minHeight = -0.5f;

    /// <summary>
    /// Create field if detecteing object in this height
    /// This height is from your game object position
    /// </summary>
    public float maxHeight = 0.5f;
    #endregion

    /// <summary>
    /// storing collision info calculated
    /// </summary>
    private List<ColInfo> colInfo = new List<ColInfo>();

    /// <summary>
    /// Polygon points rebuilt each update, first in world space. SetVertexPosition converts them in
    /// place to local space, and IsPositionInFieldOfView depends on that.
    /// </summary>
    private List<Vector3> fieldOfViewVertex = new List<Vector3>();

    /// <summary>
    /// calculate Fov mesh per frame.
    /// If calculateFovMeshPerFrameCount is 3, and this game object renderer is set visible, Fov mesh is created 1/3 progress.
    /// If this value is 0, Fov mesh is created every fixedUpdate().
    /// Keep in mind that this value grow memory size. Let this value low as you can.
    /// </summary>
    public int calculateFovMeshPerFrameCount = 3;

    private Transform myTransform;

    /// <summary>
    /// In relative distance from yourGameObject
    /// </summary>
    private VertexDBForFieldOfView vertexDBForFieldOfView;
    /// <summary>
    /// Filled once in Awake, so objects tagged later are never considered.
    /// </summary>
    private GameObject[] staticCollisionObject;
    private GameObject[] dynamicCollisionObject;
    private GameObject[] mapObjects;
    /// <summary>
    /// Working lists kept as fields. collisionPositionList_ is replaced by a fresh copy per
    /// obstacle; the others are cleared before each use.
    /// </summary>
    private List<GameObject> candidateCollisionObject_ = new List<GameObject>();
    private List<Vector3> collisionPositionList_ = new List<Vector3>();
    private List<Vector3> candidatePositionList_ = new List<Vector3>();
    private List<Vector3> deletePosList_ = new List<Vector3>();

    void Awake()
    {
        // The script has no OnGUI, so the GUI layout pass is switched off.
        useGUILayout = false;

        myTransform = transform;
        staticCollisionObject = GameObject.FindGameObjectsWithTag("StaticCollisionObject");
        dynamicCollisionObject = GameObject.FindGameObjectsWithTag("DynamicCollisionObject");
        mapObjects = GameObject.FindGameObjectsWithTag("MapCollisionObject");

        GameObject vertexDBForFieldOfViewObj = GameObject.Find("VertexDBForFieldOfView");
        if(vertexDBForFieldOfViewObj)
        {
            vertexDBForFieldOfView = vertexDBForFieldOfViewObj.GetComponent<VertexDBForFieldOfView>();
        }
        else
        {
            // Only logs. vertexDBForFieldOfView stays null and is dereferenced during every
            // rebuild that has candidate obstacles.
            Debug.LogError("Your scene doesn't have VertexDBForFieldOfView. Find VertexDBForFieldOfView prefab in Prefab folder, and add to your scene. Please check about this.");
        }
    }

    // Use this for initialization
    void Start()
    {
        EachValueCheckBeforeStart();

        if (!shader)
            shader = Shader.Find("Unlit/Transparent");

        // The mesh components are created at runtime, so the renderer used by FixedUpdate and
        // SetTexture exists only after Start.
        meshFilter = gameObject.AddComponent<MeshFilter>();
        mesh = meshFilter.mesh;
        meshRenderer = gameObject.AddComponent<MeshRenderer>();
        meshRenderer.renderer.sharedMaterial = material;
        // Assigning the shader on sharedMaterial changes the material asset itself, so every
        // renderer sharing it is affected.
        meshRenderer.renderer.sharedMaterial.shader = shader;

        // The buffers start with every vertex and index at zero, so the first uploaded mesh draws
        // nothing until a rebuild fills it.
        CreateMeshInfo();

        mesh.vertices = vertices;

        UpdateMesh();
    }

    void EachValueCheckBeforeStart()
    {
        // Clamps inspector values. It runs in Start and again before each rebuild, so runtime
        // edits are kept in range. For example, radius -1 becomes 0.
        if(angle < 0)
        {
            angle = 0;
        }
        else if(angle > 360)
        {
            angle %= 360;
        }

        if(radius < 0)
        {
            radius = 0;
        }

        if(fieldOfViewDetailLevel < 0)
        {
            fieldOfViewDetailLevel = 0;
        }
    }

    void FixedUpdate()
    {
        // While no camera sees the renderer, nothing is rebuilt. The polygon keeps its last shape,
        // and IsPositionInFieldOfView answers from it.
        if (renderer.isVisible == false)
            return;

        // Time.frameCount counts rendered frames, not fixed steps. With a count of 3, rebuilds
        // happen only in fixed steps that fall on frames 3, 6, 9 and so on. Such a frame may run
        // several fixed steps, or none.
        if(calculateFovMeshPerFrameCount != 0 && Time.frameCount % calculateFovMeshPerFrameCount != 0)
        {
            return;
        }

        EachValueCheckBeforeStart();

        // The order is required: build the world-space polygon, convert it to local vertices and
        // triangles, then upload.
        UpdateFieldOfViewPolygonProcess();
        SetVertexPosition();
        UpdateMesh();
    }


    /// <summary>
    /// For each nearby obstacle, rays from the eye toward its vertices find where they meet it
    /// inside the sector, and points hidden by other obstacles are dropped. The angularly first and
    /// last survivors become polygon points. Their signed angles go into colInfo, so detail rays
    /// skip the span that obstacle covers.
    /// </summary>
    void UpdateFieldOfViewPolygonProcess()
    {
        colInfo.Clear();
        fieldOfViewVertex.Clear();

        candidateCollisionObject_.Clear();
        FindCandidateCollisionObject(ref candidateCollisionObject_);

        // With forMobile set, obstacle silhouettes are skipped, and only the detail and edge rays
        // shape the polygon.
        if (!forMobile && candidateCollisionObject_.Count != 0)
        {
            foreach (GameObject cObject in candidateCollisionObject_)
            {
                GetPositionListByGameobject(cObject);

                // Dynamic collision object's position is collected by relative position
                // So relative position need to transform to world position
                if (cObject.tag == "DynamicCollisionObject")
                {
                    Vector3 tPosition = cObject.transform.position;
                    for (int i = 0; i < collisionPositionList_.Count; i++)
                    {
                        collisionPositionList_[i] += tPosition;
                    }
                }

                candidatePositionList_.Clear();
                // The MakeValidVertexList pass must follow this one, because it filters the hits
                // just collected for this obstacle.
                MakeCandidatePositionByFaceWithEye(ref collisionPositionList_, ref candidatePositionList_, cObject);

                MakeValidVertexListByFaceWithEye(ref candidateCollisionObject_, ref candidatePositionList_, cObject);

                // If there is no hit object, skip this object
                if (candidatePositionList_.Count == 0)
                    continue;

                // Sorting by angle from the sector's left edge makes the first and last entries
                // the outermost visible hits on this obstacle.
                candidatePositionList_.Sort(new FieldOfViewHelper.Vector3Sorter(myTransform.position, myTransform.forward, angle, myTransform.up));

                fieldOfViewVertex.Add(candidatePositionList_[0]);
                fieldOfViewVertex.Add(candidatePositionList_[candidatePositionList_.Count - 1]);

                Vector3 firstCandidate = candidatePositionList_[0];
                // Both extremes are flattened in local space, so ContAngle180 gives their signed
                // angles from forward in -180..180. This is the same sign convention
                // MakeDetailLevelLine uses.
                firstCandidate = myTransform.InverseTransformPoint(firstCandidate);
                firstCandidate.y = 0;

                Vector3 endCandidate = candidatePositionList_[candidatePositionList_.Count - 1];
                endCandidate = myTransform.InverseTransformPoint(endCandidate);
                endCandidate.y = 0;

                colInfo.Add(new ColInfo(FieldOfViewHelper.ContAngle180(new Vector3(0, 0, 1), firstCandidate, Vector3.up), FieldOfViewHelper.ContAngle180(new Vector3(0, 0, 1), endCandidate, Vector3.up)));
            }
        }

        DetailLevelForPolygonProcess(ref candidateCollisionObject_);

        // Ascending angle from the left edge toward the right puts consecutive entries next to
        // each other around the fan.
        fieldOfViewVertex.Sort(new FieldOfViewHelper.Vector3Sorter(myTransform.position, myTransform.forward, angle, myTransform.up));


		// These calls come after the sort, so the left edge stays first and the right edge last.
		// The second insert position is read after the first insert, which makes it an append.
		AddFOVSidePosition(ref candidateCollisionObject_, ref fieldOfViewVertex, -angle * 0.5f, 0);
		AddFOVSidePosition(ref candidateCollisionObject_, ref fieldOfViewVertex, angle * 0.5f, fieldOfViewVertex.Count);

		// The eye position at index 0 is the hub of every triangle that SetVertexPosition builds.
		// The copy at the end closes the outline for IsInPolygon.
		fieldOfViewVertex.Insert(0, myTransform.position);
	
		fieldOfViewVertex.Insert(fieldOfViewVertex.Count, myTransform.position);
    }

    void GetPositionListByGameobject(GameObject collisionObject)
    {
        // The database returns a new list, so adding the dynamic object's position below doesn't
        // alter the cached data.
        collisionPositionList_ = vertexDBForFieldOfView.GetPositionListByGameobject(collisionObject);
    }

    void MakeCandidatePositionByFaceWithEye(ref List<Vector3> collisionPositionList, ref List<Vector3> candidatePositionList, GameObject collisionObject)
    {
        // Each obstacle vertex outside the local height band is skipped. The rest are flattened to
        // eye height, and the ray aims at that flattened point. A hit on this obstacle's own
        // collider within radius is kept only when IsInSector accepts it.
        Vector3 pos = new Vector3();
        Ray ray = new Ray();

        ray.origin = myTransform.position;

        foreach (Vector3 eachPos in collisionPositionList)
        {
            pos = eachPos;
            // Validate in height. If 'pos' is out of height, continue.
            pos = myTransform.InverseTransformPoint(pos);
            if (pos.y < minHeight || pos.y > maxHeight)
                continue;
            pos.y = 0;
            pos = myTransform.TransformPoint(pos);

            ray.direction = pos- ray.origin;

            RaycastHit hit;
            if (collisionObject.collider.Raycast(ray, out hit, radius))
            {
                if(!IsInSector(hit.point, radius, angle))
                    continue;
                
                candidatePositionList.Add(hit.point);
            }
        }
    }
	
    void MakeValidVertexListByFaceWithEye(ref List<GameObject> candidateCollisionObject, ref List<Vector3> candidatePositionList, GameObject collisionObject)
    {
        // A candidate is dropped when another candidate obstacle is hit closer along the same ray,
        // so it is hidden from the eye. Removals are collected first, because the list is being
        // iterated. A point blocked by several objects is queued several times, and each Remove
        // call removes one matching entry.
        deletePosList_.Clear();
        Ray ray = new Ray();
        ray.origin = myTransform.position;
        RaycastHit hit;
        foreach (Vector3 candidatePosition in candidatePositionList)
        {
            ray.direction = candidatePosition - ray.origin;
            foreach(GameObject cObject in candidateCollisionObject)
            {
                // If it is same game object, continue
                if (collisionObject == cObject)
                    continue;

                if(cObject.collider.Raycast(ray, out hit, radius))
                {
                    float hitDistance = (hit.point - myTransform.position).sqrMagnitude;
                    float candidateDistance = (candidatePosition - myTransform.position).sqrMagnitude;
                    if(hitDistance < candidateDistance)
                    {
                        deletePosList_.Add(candidatePosition);
                    }
                }
            }
        }
        foreach (Vector3 dPos in deletePosList_)
        {
            candidatePositionList.Remove(dPos);
        }
    }

    void FindCandidateCollisionObject(ref List<GameObject> candidateCollisionObject)
    {
        // Compares squared distances to avoid square roots. Radius 10 and ratio 1.5 give 225, i.e.
        // pivots within 15 units.
        float sColDistPow = (radius * extendRatioForFindCollisionObjects) * (radius * extendRatioForFindCollisionObjects);

        // Find Candidate Collision Objects
        FindCollisionObject(ref candidateCollisionObject, sColDistPow, ref staticCollisionObject);
        FindCollisionObject(ref candidateCollisionObject, sColDistPow, ref dynamicCollisionObject);

        // when using map object, the distance is not calculated
        for (int i = 0; i < mapObjects.Length; i++)
            candidateCollisionObject.Add(mapObjects[i]);
    }

    void FindCollisionObject(ref List<GameObject> candidateCollisionObject, float maxDistance, ref GameObject[] collisionObjects)
    {
        if (collisionObjects.Length == 0)
            return;
        foreach(GameObject detectableObject in collisionObjects)
        {
            // Calculate distance between player and each collision Objects
            if ((detectableObject.transform.position - myTransform.position).sqrMagnitude > maxDistance)
                continue;
            candidateCollisionObject.Add(detectableObject);
        }
    }

    void DetailLevelForPolygonProcess(ref List<GameObject> candidateCollisionObject)
    {
        Ray ray = new Ray(myTransform.position, myTransform.forward);
       
		MakeDetailLevelLine(ref candidateCollisionObject, ray, 0);

        // Detail rays are spread evenly inside the sector, excluding the edges. For example, angle
        // 90 and level 5 give -45/6 = -7.5, so rays point at ±7.5, ±15 … ±37.5 degrees. The ±45
        // edges come from AddFOVSidePosition.
        float detailAngle = (-angle * 0.5f) / (fieldOfViewDetailLevel + 1);
		
		MakeDetailLevelLine(ref candidateCollisionObject, ray, detailAngle);
		
       	MakeDetailLevelLine(ref candidateCollisionObject, ray, -detailAngle);
		
    }
    void MakeDetailLevelLine(ref List<GameObject> candidateCollisionObject, Ray ray, float detailAngle)
    {
        Vector3 candidatePos = new Vector3();
        // A zero step means the single centre ray along forward.
        if (detailAngle == 0)
        {
            candidatePos = ray.origin + ray.direction.normalized * radius;
            GetCloseHitPositionInCollisionObject(ref candidateCollisionObject, ref candidatePos, ray);
            fieldOfViewVertex.Add(candidatePos);
        }
        else
        {
            bool isCollisionInThisAngle = false;
            for (int i = 0; i < fieldOfViewDetailLevel; i++)
            {
                float tAngle = detailAngle * (i + 1);
                for (int j = 0; j < colInfo.Count; j++)
                {
                    // colInfo spans are signed angles from forward, negative to the left, matching
                    // the sign of tAngle. Directions strictly inside an obstacle's span are
                    // skipped, because its silhouette points already cover them.
                    if (tAngle > colInfo[j].minAngle && tAngle < colInfo[j].maxAngle)
                    {
                        isCollisionInThisAngle = true;
                        break;
                    }
                }
                if (isCollisionInThisAngle)
                {
                    // The flag is reset before moving to the next direction. Without that, one
                    // blocked angle would skip every later one.
                    isCollisionInThisAngle = false;
                    continue;
                }

                Quaternion changeDirection = Quaternion.AngleAxis(detailAngle *(i + 1), myTransform.up);
                
                ray.direction = changeDirection * myTransform.forward;
                candidatePos = ray.origin + ray.direction.normalized * radius;
                GetCloseHitPositionInCollisionObject(ref candidateCollisionObject, ref candidatePos, ray);
                fieldOfViewVertex.Add(candidatePos);
            }
        }
    }
    /// <summary>
    /// Sizes all buffers to baseMeshVertexCount, with n-2 triangles for n vertices. The first uv is
    /// (0,0) for the eye and every other uv is (1,1).
    /// </summary>
    void CreateMeshInfo()
    {
        vertices = new Vector3[baseMeshVertexCount];
        uvs = new Vector2[baseMeshVertexCount];
        colors = new Color[baseMeshVertexCount];
        triIndices = new int[(baseMeshVertexCount - 2) * 3];
        uvs[0] = new Vector2(0, 0);
        for (int i = 1; i < uvs.Length; i++)
        {
            uvs[i] = new Vector2(1, 1);
        }
        for (int i = 0; i < colors.Length; i++)
            colors[i] = Color.white;
    }

    void UpdateMesh()
    {
        mesh.vertices = vertices;
        mesh.uv = uvs;
        mesh.colors = colors;
        mesh.triangles = triIndices;
        mesh.RecalculateBounds();
    }

    void SetVertexPosition()
    {
        // A fan needs at least three points. Otherwise the previous vertices and triangles stay in
        // the buffers.
        if (fieldOfViewVertex.Count < 3)
            return;

        // It does carefully need
        if (baseMeshVertexCount < fieldOfViewVertex.Count)
        {
            // Buffers grow but never shrink. For example, 25 points with ratio 1.2 give 30 slots.
            baseMeshVertexCount = (int)(fieldOfViewVertex.Count * extendRatioForMeshVertexCount);
            CreateMeshInfo();
        }

        for (int i = 0; i < fieldOfViewVertex.Count; i++)
        {
            // Local coordinates are written back into fieldOfViewVertex so IsInPolygon can compare
            // them with InverseTransformPoint results. Only the mesh copy is flattened to y 0.
            fieldOfViewVertex[i] = vertices[i] = myTransform.InverseTransformPoint(fieldOfViewVertex[i]);
            vertices[i].y = 0;
        }
        int beginIndex = 1;
        int endTri = (fieldOfViewVertex.Count - 2) * 3;
        // Triangles fan from vertex 0: (0,1,2), (0,2,3), and so on.
        for (int i = 0; i < endTri; i += 3)
        {
            triIndices[i] = 0;
            triIndices[i + 1] = beginIndex;
            triIndices[i + 2] = beginIndex + 1;
            beginIndex++;
        }
        // Unused slots become (0,0,0) and draw nothing. For example, 7 points in a buffer of 20
        // fill indices 0–14 and zero out 15–53.
        for (int i = endTri; i < (baseMeshVertexCount - 2) * 3; i += 3)
        {
            triIndices[i] = triIndices[i + 1] = triIndices[i + 2] = 0;
        }
    }

    void AddFOVSidePosition(ref List<GameObject> collisionObjectList, ref List<Vector3> candidatePositionList, float halfAngle, int insertListPos)
    {
        // A negative halfAngle turns left of forward and a positive one turns right, around the
        // local up axis.
        Quaternion angleDirection = Quaternion.AngleAxis(halfAngle, myTransform.up);
        Vector3 direction = (angleDirection * myTransform.forward);
        Ray ray = new Ray(myTransform.position, direction);
        Vector3 candidatePos = new Vector3();
		
        GetCloseHitPositionInCollisionObject(ref collisionObjectList, ref candidatePos, ray);
		
        candidatePositionList.Insert(insertListPos, candidatePos);
    }
	
	bool GetCloseHitPositionInCollisionObject(ref List<GameObject> collisionObjectList, ref Vector3 candidatePos, Ray ray)
	{
		bool hit = false;

		// Starts from radius squared, so only hits no farther than radius can replace
		// candidatePos. When nothing is hit, the point lies radius along the normalized ray
		// direction. The return value tells whether any collider was hit.
		float closeDistance = radius * radius;
        float tDistance = closeDistance;
        Vector3 tPos;
                    		
        foreach (GameObject cObject in collisionObjectList)
        {
            RaycastHit tHit;
			//If it is collide with Collision Object, store position
            if (cObject.collider.Raycast(ray, out tHit, radius))
            {
				hit = true;
					
                tPos = tHit.point;
                tDistance = (tHit.point - myTransform.position).sqrMagnitude;
                if (tDistance < closeDistance)
                {
                    closeDistance = tDistance;
                    candidatePos = tPos;
                }
            }
        }
		
		if (!hit)
        {
            candidatePos = myTransform.position + ray.direction * radius;
        }
		
		return hit;
	}
	
    bool IsRayCollisionByObject(ref GameObject[] objectList, Vector3 position)
    {
        // Returns true when any listed collider is hit within radius before the ray reaches
        // position.
        Ray ray = new Ray(myTransform.position, position - myTransform.position);
        if (objectList.Length > 0)
        {
            RaycastHit hit;

            foreach (GameObject cObject in objectList)
            {
                if (cObject.collider.Raycast(ray, out hit, radius))
                {
                    if ((hit.point - myTransform.position).sqrMagnitude < (position - myTransform.position).sqrMagnitude)
                        return true;
                }
            }
        }
        return false;
    }

    bool IsInPolygon(Vector3 pos, List<Vector3> vList)
    {
        // Even-odd crossing test in the x-z plane: edges crossing the line z = pos.z to the right
        // of pos are counted. The half-open z test counts a vertex on that line once and never
        // divides by zero. The first point is appended temporarily to close the outline and then
        // removed, so vList is unchanged on return.
        int nCross = 0;
        int vCount = vList.Count;

        if (vCount < 3)
            return false;

        vList.Add(vList[0]);

        for (int i = 0; i < vCount; i++)
        {
            if (!((vList[i].z <= pos.z && vList[i + 1].z > pos.z) || (vList[i].z > pos.z && vList[i + 1].z <= pos.z)))
                continue;

            float vt = (pos.z - vList[i].z) / (vList[i + 1].z - vList[i].z);

            if (pos.x < vList[i].x + vt * (vList[i + 1].x - vList[i].x))
                nCross++;
        }

        vList.RemoveAt(vCount);

        return nCross % 2 == 1;
    }

    public bool IsInSector(Vector3 position, float radius_, float angle_)
    {
        // The distance check uses the full 3D offset, while the angle uses the flattened one. With
        // angle_ 90, a point 30° off forward gives 60, which passes; a point 50° off gives 100,
        // which fails.
        position = myTransform.InverseTransformPoint(position);
        if (position.sqrMagnitude > radius_ * radius_)
            return false;

        position.y = 0;
        Vector3 v1 = position;

        float rAngle = Vector3.Angle(v1, new Vector3(0, 0, 1)) * 2;
        if (rAngle < angle_)
            return true;

        return false;
    }

    public bool IsPositionInFieldOfView(Vector3 position)
    {
        Vector3 tPosition = myTransform.InverseTransformPoint(position);
        // Uses the polygon from the last rebuild, already in local space. A point inside still
        // counts as unseen if a collider in any of the three groups lies between it and the eye.
        bool inFieldOfView = IsInPolygon(tPosition, fieldOfViewVertex);
		
        // If position is in fieldOfView, need to check about is collision
        if(inFieldOfView)
        {
            if (IsRayCollisionByObject(ref staticCollisionObject, position))
                return false;

            if (IsRayCollisionByObject(ref dynamicCollisionObject, position))
                return false;

            if (IsRayCollisionByObject(ref mapObjects, position))
                return false;
        }
		
        return inFieldOfView;
    }

    public bool IsPositionInFieldOfView(Vector3 position, float minHeight, float maxHeight)
    {
        Vector3 tPosition = myTransform.InverseTransformPoint(position);
        // These parameters shadow the minHeight and maxHeight fields. The band applies to this
        // check only, in local space.
        if (tPosition.y < minHeight)
            return false;
        if (tPosition.y > maxHeight)
            return false;

        return IsPositionInFieldOfView(position);
    }

    public void SetTexture(Texture texture_)
    {
        // renderer.material makes a per-renderer copy on first use, so the shared material
        // assigned in Start is left untouched.
        renderer.material.mainTexture = texture_;
    }

    private struct ColInfo
    {
        public float minAngle;
        public float maxAngle;
        public ColInfo(float min, float max)
        {
            // Stores the span in ascending order, so (20, -10) becomes -10..20.
            if (min > max)
            {
                float tmp = max;
                max = min;
                min = tmp;
            }
            minAngle = min;
            maxAngle = max;
        }
    }
}
