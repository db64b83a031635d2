/*
 * Grayscale image effect: each rendered frame passes through a material built from curShader with
 * _LuminosityAmount set to grayScaleAmount, or is copied unchanged without a shader.
 */
using UnityEngine;

[ExecuteInEditMode]
public class heibaii : MonoBehaviour
{
	public Shader curShader;
	private Material curMaterial;
	public float grayScaleAmount = 1.0f;
	
	
	public Material CurMaterial
	{
		get
		{
			// Also true after OnDisable destroys the material, so re-enabling builds a fresh one.
			if (curMaterial == null)
			{
				curMaterial = new Material(curShader);
				// Hidden and never saved with the scene; OnDisable destroys it.
				curMaterial.hideFlags = HideFlags.HideAndDontSave;
			}
			return curMaterial;
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		
		if(!SystemInfo.supportsImageEffects)
		{
			enabled = false;
			return;
		}
		
		if(!curShader || !curShader.isSupported)
		{
			enabled = false;
		}
		
	}
	
	
	void OnDisable ()
	{
		if(curMaterial)
		{
			DestroyImmediate(curMaterial);
		}
	}

	void OnRenderImage (RenderTexture srcTexture, RenderTexture destTexture)
	{
		if (curShader != null)
		{
			CurMaterial.SetFloat("_LuminosityAmount", grayScaleAmount);
			Graphics.Blit (srcTexture, destTexture, CurMaterial);
		}
		else
		{
			Graphics.Blit(srcTexture, destTexture);	
		}
	}
}
