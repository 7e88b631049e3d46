using UnityEngine;

[AddComponentMenu("Image Effects/Grayscale")]
[ExecuteInEditMode]
public class GrayscaleEffect : ImageEffectBase
{
	public Texture  textureRamp;
	public float	rampOffset;
	
	// Called by the camera to apply the image effect
	void OnRenderImage (RenderTexture source, RenderTexture destination)
	{
		// The values are pushed on every frame, so inspector edits show immediately, even in edit
		// mode.
		material.SetTexture ("_RampTex", textureRamp);
		material.SetFloat ("_RampOffset", rampOffset);
		Graphics.Blit (source, destination, material);
	}
}
