/*
 * Every frame, in play mode and in the editor, sets the particle material's
 * _InverseTransformMatrix to identity, using the per-renderer material instance when playing and
 * the shared material otherwise.
 */
using UnityEngine;

[ExecuteInEditMode]
public class RFX4_LocalSpaceFix : MonoBehaviour
{
	void Update () {
		Matrix4x4 identityInverseMatrix = Matrix4x4.identity;
		ParticleSystemRenderer psr = GetComponent<ParticleSystemRenderer>();
		if(psr != null) {
			if(Application.isPlaying) psr.material.SetMatrix("_InverseTransformMatrix", identityInverseMatrix);
			else psr.sharedMaterial.SetMatrix("_InverseTransformMatrix", identityInverseMatrix);
		}
	}
}
