using UnityEngine;

/// <summary>Scene helpers: ground probing, layers, components, role materials, distances.</summary>
public static class XYClientCommon
{
    /// <summary>Layer of the roles' selection bounds (never ground).</summary>
    public const int ROLE_BOUND_LAYER = 9;
    const float PROBE_HEIGHT = 50f;

    static int GroundMask(bool includeRoles)
    {
        return includeRoles ? ~0 : ~(1 << ROLE_BOUND_LAYER);
    }

    /// <summary>Casts straight down onto the ground from high above pos.</summary>
    public static bool RaycastDown(Vector3 pos, bool includeRoles, out RaycastHit hit)
    {
        return Physics.Raycast(new Vector3(pos.x, pos.y + PROBE_HEIGHT, pos.z), Vector3.down, out hit, PROBE_HEIGHT * 2f, GroundMask(includeRoles));
    }

    /// <summary>Puts pos on the ground when there is ground under it; returns whether there was.</summary>
    public static bool AdjustToGround(ref Vector3 pos, bool keepWhenMissed)
    {
        RaycastHit hit;
        if (RaycastDown(pos, false, out hit))
        {
            pos.y = hit.point.y;
            return true;
        }
        if (!keepWhenMissed)
            pos.y = 0f;
        return false;
    }

    public static Vector3 AdjustToGround(Vector3 pos)
    {
        AdjustToGround(ref pos, true);
        return pos;
    }

    /// <summary>Snaps pos onto the navigation mesh within maxDistance, lifted by up first.</summary>
    public static bool AdjustToMeshGround(ref Vector3 pos, float up, float maxDistance)
    {
        NavMeshHit hit;
        if (NavMesh.SamplePosition(pos + Vector3.up * up, out hit, maxDistance, -1))
        {
            pos = hit.position;
            return true;
        }
        return false;
    }

    /// <summary>Places a navigation agent on the ground at pos (teleport).</summary>
    public static void AdjustRoleToGround(Vector3 pos, NavMeshAgent nav)
    {
        if (!AdjustToMeshGround(ref pos, 1f, 2f))
            AdjustToGround(ref pos, true);
        if (nav == null)
            return;
        nav.ResetPath();
        nav.transform.position = pos;
    }

    /// <summary>Sets the layer of go (an extension: effect.ChangeLayer(11)) and, by default, of its whole tree.</summary>
    public static void ChangeLayer(this GameObject go, int layer, bool children = true)
    {
        if (go == null)
            return;
        go.layer = layer;
        if (!children)
            return;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; i++)
            ChangeLayer(t.GetChild(i).gameObject, layer, true);
    }

    public static T AddComponent<T>(GameObject go) where T : Component
    {
        T c = go.GetComponent<T>();
        return c != null ? c : go.AddComponent<T>();
    }

    public static void RemoveComponent<T>(GameObject go) where T : Component
    {
        if (go == null)
            return;
        T c = go.GetComponent<T>();
        if (c != null)
            Object.Destroy(c);
    }

    /// <summary>Roles seen through occluders use the translucent player shader.</summary>
    public static void SetPlayerMat(Material mat)
    {
        if (mat != null)
            mat.shader = Shader.Find("FX/Player_Occluded");
    }

    /// <summary>True when (x, z) lies within radius r of (cx, cz).</summary>
    public static bool WithinDistance(float x, float z, float cx, float cz, float r)
    {
        float dx = x - cx, dz = z - cz;
        return dx * dx + dz * dz <= r * r;
    }
}
