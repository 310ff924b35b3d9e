// Stand-in for Vuforia's image-target tracking, not the library: only the members that the scripts
// and the example use. The host (the camera, here the example) reports each status through SetStatus.
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
    public interface ITrackableEventHandler
    {
        void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
    }

    public class TrackableBehaviour : MonoBehaviour
    {
        public enum Status { NO_POSE, DETECTED, TRACKED, EXTENDED_TRACKED }

        public string TrackableName;
        Status status = Status.NO_POSE;
        readonly List<ITrackableEventHandler> handlers = new();

        public void RegisterTrackableEventHandler(ITrackableEventHandler handler) => handlers.Add(handler);

        public void SetStatus(Status newStatus)
        {
            Status previousStatus = status;
            status = newStatus;
            foreach (ITrackableEventHandler handler in handlers)
                handler.OnTrackableStateChanged(previousStatus, newStatus);
        }
    }
}
