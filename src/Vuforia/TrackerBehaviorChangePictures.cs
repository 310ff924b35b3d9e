/*
 * Responds to Vuforia tracking events on this object, showing its child renderers, child colliders
 * and a screen button while the target counts as found, and hiding them when it is lost. Each time
 * the target is found, the four planet texts are also hidden.
 */
using UnityEngine;

namespace Vuforia {
public class TrackerBehaviorChangePictures : MonoBehaviour, ITrackableEventHandler {

	private TrackableBehaviour mTrackableBehaviour;
	public GameObject screenButton;
	public GameObject textPlanetMerkur;
	public GameObject textPlanetVenus;
	public GameObject textPlanetErde;
	public GameObject textPlanetMars;
	void Start()
	{
		mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // With no TrackableBehaviour on this object no handler is registered, so the button stays
        // hidden from Start onwards.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
		
		screenButton.SetActive(	false);
        
	}

	public void OnTrackableStateChanged(
		TrackableBehaviour.Status previousStatus,
		TrackableBehaviour.Status newStatus)
	{
		// Only these three statuses count as found; every other status goes to OnTrackingLost.
		if (newStatus == TrackableBehaviour.Status.DETECTED ||
			newStatus == TrackableBehaviour.Status.TRACKED ||
			newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
		{
			OnTrackingFound();
		}
		else
		{
			OnTrackingLost();
		}
	}


	private void OnTrackingFound()
	{

		// Passing true also includes components on inactive children.
		Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
		Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);

		foreach (Renderer component in rendererComponents)
		{
			component.enabled = true;
		}

		foreach (Collider component in colliderComponents)
		{
			component.enabled = true;
		}
		
		screenButton.SetActive(true);
		// The texts are hidden on every find, so none stays visible from before the target was
		// lost.
		textPlanetMerkur.SetActive(false);
		textPlanetVenus.SetActive(false);
		textPlanetErde.SetActive(false);
		textPlanetMars.SetActive(false);
	}
	private void OnTrackingLost()
	{
		// Without includeInactive, components on inactive children keep their current enabled
		// state.
		Renderer[] rendererComponents = GetComponentsInChildren<Renderer>();
		Collider[] colliderComponents = GetComponentsInChildren<Collider>();

		foreach (Renderer component in rendererComponents)
		{
			component.enabled = false;
		}

		foreach (Collider component in colliderComponents)
		{
			component.enabled = false;
		}

		Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
		
		screenButton.SetActive(false);

		
	}
}
}
