using UnityEngine;

namespace ZalbeVan
{
	[AddComponentMenu("Vacuum/Fragmentum/Fragmentum")]
	public class Fragmentum : MonoBehaviour {

		/// <summary>
		/// Hands the activator sphere to the shader: position in x, y, z and radius in w.
		/// </summary>
		public void UpdateActivatorSphere (Vector3 position, float radius) {
			Vector4 sphere = position;
			sphere.w = radius;
			renderer.material.SetVector("V_FR_Activator_Sphere", sphere);
		}
	}
}
