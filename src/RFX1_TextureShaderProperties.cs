/*
 * Texture property names, spelled as shader properties with leading underscores.
 */
using UnityEngine;

public enum RFX1_TextureShaderProperties
{
  _MainTex,
  _DistortTex,
  _Mask,
  _Cutout,
  _CutoutTex,
  _Bump,
  _BumpTex,
  _EmissionTex
}
