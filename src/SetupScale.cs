/*
 * Resizes the GameObject's transform scale so a texture laid out for one device aspect ratio keeps
 * its proportions on the running screen. Awake triggers the work once the editor ratio and scaling
 * mode are both set. scaleTheTextureWithScreen classifies the screen, records it for
 * isAspectRatioSameWithEditor, and changes only the transform's y or x scale.
 */
using UnityEngine;
using System;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class SetupScale: MonoBehaviour {
    public AspectRatioExtended aspectRatioTypeInEditorMode = AspectRatioExtended.NAN;
    /// <summary>
    /// Stays NAN until scaleTheTextureWithScreen runs, so isAspectRatioSameWithEditor before then
    /// reports whether the editor ratio is NAN.
    /// </summary>
    private AspectRatioExtended aspectRatioTypeInCurrentDevice = AspectRatioExtended.NAN;
    public ScaleModeExtended scalingMode = ScaleModeExtended.ScaleToFit;

	public virtual void Awake() {
        if (this.aspectRatioTypeInEditorMode != AspectRatioExtended.NAN) {
            if (this.scalingMode != ScaleModeExtended.NAN) this.scaleTheTextureWithScreen();
		}
	}

    public virtual bool isAspectRatioSameWithEditor() {
        return aspectRatioTypeInEditorMode == aspectRatioTypeInCurrentDevice;
    }

    public virtual void scaleTheTextureWithScreen() {
        float aspectRatioOfEditorMode;
        float aspectRatioOfCurrentDevice = Screen.width * 1f / Screen.height;

        // Dividing by this ratio in both formulas cancels the current x/y, so each case simply
        // scales one axis by device ratio over editor ratio.
        float currentElementScreenAspectRatio = transform.localScale.x / transform.localScale.y;

        switch (aspectRatioTypeInEditorMode) {
            case AspectRatioExtended.iPhone:
                aspectRatioOfEditorMode = 1.5f;
                break;
            case AspectRatioExtended.iPad:
                aspectRatioOfEditorMode = (float)4 / 3;
                break;
            default:
                // Never reaches the formulas, because the check below skips a NAN editor ratio.
                aspectRatioOfEditorMode = -1;
                break;
        }

        // Exact float equality: a screen whose width/height is not exactly 1.5 or 4/3 becomes NAN
        // and leaves the scale untouched.
        if (aspectRatioOfCurrentDevice == 1.5f) {
            aspectRatioTypeInCurrentDevice = AspectRatioExtended.iPhone;
        } else if (aspectRatioOfCurrentDevice == (float)4 / 3) {
            aspectRatioTypeInCurrentDevice = AspectRatioExtended.iPad;
        } else {
            aspectRatioTypeInCurrentDevice = AspectRatioExtended.NAN;
        }
        if (aspectRatioTypeInEditorMode != aspectRatioTypeInCurrentDevice && aspectRatioTypeInEditorMode != AspectRatioExtended.NAN && aspectRatioTypeInCurrentDevice != AspectRatioExtended.NAN) {
            // Only an iPhone layout on an iPad screen (1.5 > 4/3) gets resized; the reverse
            // pairing changes nothing.
            if (aspectRatioOfEditorMode > aspectRatioOfCurrentDevice) {
                switch (scalingMode) {
                    case ScaleModeExtended.ScaleToFit:
                        // Equals y × device/editor; with y = 1, 1 × (4/3)/1.5 ≈ 0.889, shrinking
                        // height.
                        float newValue = transform.localScale.x * aspectRatioOfCurrentDevice / (aspectRatioOfEditorMode * currentElementScreenAspectRatio);
                        Vector3 currentScale = transform.localScale;
                        currentScale.y = newValue;
                        transform.localScale = currentScale;
                        break;
                    case ScaleModeExtended.ScaleToFill:
                        // Equals x × editor/device; with x = 1, 1 × 1.5/(4/3) = 1.125, widening
                        // the element.
                        float newWidth = transform.localScale.y * (aspectRatioOfEditorMode * currentElementScreenAspectRatio) / aspectRatioOfCurrentDevice;
                        Vector3 widenedScale = transform.localScale;
                        widenedScale.x = newWidth;
                        transform.localScale = widenedScale;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}

[System.Serializable]
public enum AspectRatioExtended {
    NAN,
    iPhone,
    iPad
};
[System.Serializable]
public enum OutputForceType {
    Linear,
    Cubic,
    Exponential
};
[System.Serializable]
public enum ScaleModeExtended {
    NAN,
    ScaleToFit,
    ScaleToFill
};
