using UnityEngine;

/// <summary>
/// Effects started on a role or missile. Particles do not follow their transform's scale, so
/// scaling an effect scales its particle systems and emitters by the given ratio.
/// </summary>
public static class ActionEventStartEffectOnSelf
{
    public static void EffectScale(Transform root, float ratio)
    {
        if (root == null)
            return;
        foreach (ParticleSystem ps in root.GetComponentsInChildren<ParticleSystem>(true))
        {
            ps.startSize *= ratio;
            ps.startSpeed *= ratio;
        }
        foreach (ParticleEmitter pe in root.GetComponentsInChildren<ParticleEmitter>(true))
        {
            pe.minSize *= ratio;
            pe.maxSize *= ratio;
        }
    }
}
