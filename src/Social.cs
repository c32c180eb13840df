using UnityEngine;

public class Social : MonoBehaviour {

	/// <summary>
	/// Empty handler; the button does nothing.
	/// </summary>
	public void Facebook(){
	}
	public void VK(){
		// Opens the VK community page in the system browser.
		Application.OpenURL ("https://new.vk.com/sample_group"); //сссылка на наше сообщество ВК
	}
}
