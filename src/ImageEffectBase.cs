using UnityEngine;

[RequireComponent (typeof(Camera))]
[AddComponentMenu ("")]
public class ImageEffectBase : MonoBehaviour
{
	public Shader shader;
	private Material m_Material;

	protected virtual	void Start ()
	{
		// Disable if we don't support image effects
		if (!SystemInfo.supportsImageEffects) {
			enabled = false;
			return;
		}

		// Disable the image effect if the shader can't
		// run on the users graphics card
		if (!shader || !shader.isSupported) {
			enabled = false;
		}
	}

	protected Material material {
		get {
			if (m_Material == null) {
				// Created on first use. HideAndDontSave keeps it out of the scene and out of
				// automatic unloading, which is why OnDisable destroys it.
				m_Material = new Material (shader);
				m_Material.hideFlags = HideFlags.HideAndDontSave;
			}
			return m_Material;
		}
	}

	protected virtual void OnDisable ()
	{
		if (m_Material) {
			// A destroyed material compares equal to null, so the next access to material creates
			// a new one.
			DestroyImmediate (m_Material);
		}
	}
}
