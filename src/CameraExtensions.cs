/*
 * Returns the world rectangle that an orthographic camera shows, built from orthographicSize and
 * the screen aspect, and also writes positions relative to its edges into static MainScript
 * fields.
 */
using UnityEngine;

public static class CameraExtensions {
    public static Bounds OrthographicBounds(this Camera camera) {
        float screenAspect = (float)Screen.width / (float)Screen.height;
        float cameraHeight = camera.orthographicSize * 2;

        Bounds bounds = new Bounds(
            camera.transform.position, new Vector3(cameraHeight * screenAspect, cameraHeight, 0));

        // redKaleXPos lies 2.3 units past the right edge, and blueKaleXPos mirrors it to the left.
        MainScript.redKaleXPos = (bounds.extents.x + 2.3f );
        MainScript.blueKaleXPos = (bounds.extents.x + 2.3f )*-1;
        MainScript.saverTopPos = bounds.extents.y +8f;
        
        return bounds;
    }
}
