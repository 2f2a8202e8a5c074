/*
 * Tests set Screen, build SetupScale with an editor aspect ratio and scaling mode, run Awake, and
 * check the localScale it leaves. The shared helper seeds every run, so each test expects a change
 * relative to that seed.
 */
using UnityEngine;
using Xunit;

// One class: Screen is static, and xunit runs one class's tests one after another.
public class SetupScaleTests {
    static SetupScale Awake(AspectRatioExtended editor, ScaleModeExtended mode, int width, int height) {
        Screen.width = width;
        Screen.height = height;
        var setupScale = new SetupScale { aspectRatioTypeInEditorMode = editor, scalingMode = mode };
        // A non-unit seed lets each test see which axis Awake changed and by how much.
        setupScale.transform.localScale = new Vector3(2, 0.5f, 1);
        setupScale.Awake();
        return setupScale;
    }

    [Fact]
    public void ScaleToFitShrinksTheHeight() {
        Vector3 scale = Awake(AspectRatioExtended.iPhone, ScaleModeExtended.ScaleToFit, 1024, 768).transform.localScale;
        // 1024x768 is 4:3; the passing equality case makes 960x640 the iPhone ratio, 3:2.
        // (4/3)/(3/2) = 8/9, so y becomes 0.5 × 8/9 ≈ 0.4444, checked to 4 places.
        Assert.Equal(0.5f * 8 / 9, scale.y, 4);
        Assert.Equal(2f, scale.x);
    }

    [Fact]
    public void ScaleToFillWidensTheWidth() {
        Vector3 scale = Awake(AspectRatioExtended.iPhone, ScaleModeExtended.ScaleToFill, 1024, 768).transform.localScale;
        // Fill applies the inverse factor to x: 2 × 9/8 = 2.25.
        Assert.Equal(2f * 9 / 8, scale.x, 4);
        Assert.Equal(0.5f, scale.y);
    }

    /// <summary>
    /// Each row expects the seeded scale unchanged.
    /// </summary>
    [Theory]
    [InlineData(AspectRatioExtended.NAN, ScaleModeExtended.ScaleToFit, 1024, 768)]
    [InlineData(AspectRatioExtended.iPhone, ScaleModeExtended.NAN, 1024, 768)]
    [InlineData(AspectRatioExtended.iPhone, ScaleModeExtended.ScaleToFit, 960, 640)]
    [InlineData(AspectRatioExtended.iPhone, ScaleModeExtended.ScaleToFit, 1136, 640)]
    [InlineData(AspectRatioExtended.iPad, ScaleModeExtended.ScaleToFit, 960, 640)]
    public void LeavesTheScaleAlone(AspectRatioExtended editor, ScaleModeExtended mode, int width, int height) {
        Vector3 scale = Awake(editor, mode, width, height).transform.localScale;
        Assert.Equal(new[] { 2f, 0.5f, 1f }, new[] { scale.x, scale.y, scale.z });
    }

    [Fact]
    public void AnswersWhetherTheScreenHasTheEditorRatio() {
        Assert.True(Awake(AspectRatioExtended.iPhone, ScaleModeExtended.ScaleToFit, 960, 640).isAspectRatioSameWithEditor());
        Assert.False(Awake(AspectRatioExtended.iPhone, ScaleModeExtended.ScaleToFit, 1024, 768).isAspectRatioSameWithEditor());
    }
}
