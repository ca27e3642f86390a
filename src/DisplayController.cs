using UnityEngine;

public static class DisplayController
{
    //デザインサイズ(ピクセル)と1ユニットあたりのピクセル数
    private const float BASE_WIDTH = 1080f;
    private const float BASE_HEIGHT = 1920f;
    private const float PIXELS_PER_UNIT = 100f;

    // The design's height fits the screen, unless the screen is relatively taller than the design:
    // then the camera shows more height, so that the design's whole width still shows.
    public static void AdjustCamera()
    {
        float baseAspect = BASE_HEIGHT / BASE_WIDTH;
        float screenAspect = (float)Screen.height / Screen.width;
        float size = BASE_HEIGHT / 2f / PIXELS_PER_UNIT;
        if (screenAspect > baseAspect)
        {
            size *= screenAspect / baseAspect;
        }
        Camera.main.orthographicSize = size;
    }
}
