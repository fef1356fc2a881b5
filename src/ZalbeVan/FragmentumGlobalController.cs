/*
 * Sends the influence value to all shaders as the global float V_FR_Global_Control, at start and
 * again whenever the field changes. The first instance is stored statically; later ones only log
 * an error but keep sending.
 */
using UnityEngine;

namespace ZalbeVan
{
	[AddComponentMenu("Vacuum/Fragmentum/Global Controller")]
	public class FragmentumGlobalController : MonoBehaviour {
		
		[Range(0, 1)]
		public float fragmentumGlobalInfluence;
		private float currentValue;

		private static FragmentumGlobalController _this;

		void Reset () {
			
			fragmentumGlobalInfluence = .5f;
		}
		
		// Use this for initialization
		void Start () {
			if (_this==null) {
				_this = this;
			} else {
				Debug.LogError("Fragmentum Error: More than one FragmentumGlobalControllers are used.");
			}

			currentValue = fragmentumGlobalInfluence;
			Shader.SetGlobalFloat("V_FR_Global_Control",currentValue);
		}
		
		// Update is called once per frame
		void Update () {
			// Comparing with the last sent value skips SetGlobalFloat on frames where nothing
			// changed.
			if (currentValue != fragmentumGlobalInfluence) {
				currentValue = fragmentumGlobalInfluence;
				Shader.SetGlobalFloat("V_FR_Global_Control",currentValue);
			}
		}
	}
}
