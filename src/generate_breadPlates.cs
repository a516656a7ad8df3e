using UnityEngine;

/// <summary>
/// Bread plate counter: a tap puts a new plate, ready for toast, on the first free slot among the
/// plates owned ("breadPlate_Number", 1 to 6). A slot is free again once its plate is destroyed.
/// </summary>
public class generate_breadPlates : MonoBehaviour
{
		static GameObject[] plates = new GameObject[6];
		public static GameObject omlatePlate1 { get { return plates [0]; } }
		public static GameObject omlatePlate2 { get { return plates [1]; } }
		public static GameObject omlatePlate3 { get { return plates [2]; } }
		public static GameObject omlatePlate4 { get { return plates [3]; } }
		public static GameObject omlatePlate5 { get { return plates [4]; } }
		public static GameObject omlatePlate6 { get { return plates [5]; } }
		public GameObject breadPlate_P;
		public Transform[] places;

		void OnMouseDown ()
		{
				for (int i = 0; i < PlayerPrefs.GetInt ("breadPlate_Number") && i < 6; i++) {
						if (plates [i] == null) {
								plates [i] = Instantiate (breadPlate_P) as GameObject;
								plates [i].transform.position = places [i].position;
								plates [i].transform.parent = transform;
								plates [i].name = "plate" + (i + 1);
								plates [i].tag = "empty";
								NewSoundController.Static.Play_platePlacing ();
								return;
						}
				}
				NewSoundController.Static.Play_invalidItemTouch ();
		}
}
