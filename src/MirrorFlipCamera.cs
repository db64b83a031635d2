/*
 * Mirrors this camera's image left to right when flipHorizontal is set, by negating the
 * projection's x scale before each frame is culled.
 */
using UnityEngine;

[RequireComponent (typeof (Camera))]
[ExecuteInEditMode]
public class MirrorFlipCamera : MonoBehaviour {
   Camera camera;
   public bool flipHorizontal;
   
   void Awake () {
    camera = GetComponent<Camera>();
   }

   void OnPreCull () {
    // Resetting first keeps the flip from compounding across frames.
    camera.ResetWorldToCameraMatrix();
    camera.ResetProjectionMatrix();
    Vector3 scale = new Vector3(flipHorizontal ? -1 : 1, 1, 1);
    camera.projectionMatrix = camera.projectionMatrix * Matrix4x4.Scale(scale);
   }

   void OnPreRender () {
    // Mirroring reverses triangle winding, so culling is flipped only during this render.
    GL.invertCulling = flipHorizontal;
   }

   void OnPostRender () {
    GL.invertCulling = false;
   }

}
