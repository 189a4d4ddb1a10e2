using UnityEngine;

public class EveryplayRecButtons : MonoBehaviour {

	public void StartRecording(){
		Everyplay.StartRecording();
	}

	public void StopRecording(){
		Everyplay.StopRecording();
	}

	public void WatchGoal(){
		Everyplay.PlayLastRecording();
	}

	public void OpenEveryPlayPanel(){
		Everyplay.Show();
	}
}
