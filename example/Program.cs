using System;
using System.Globalization;
using UnityEngine;

// Plays Unity's part: sets the screen, creates SetupScale with its inspector fields, calls Awake.
// Usage: dotnet run --project example -- <editor ratio> <scaling mode> <width> <height>
Screen.width = int.Parse(args[2]);
Screen.height = int.Parse(args[3]);
var setupScale = new SetupScale {
    aspectRatioTypeInEditorMode = Enum.Parse<AspectRatioExtended>(args[0]),
    scalingMode = Enum.Parse<ScaleModeExtended>(args[1])
};
setupScale.Awake();
Vector3 scale = setupScale.transform.localScale;
Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "localScale: {0:F3} {1:F3} {2:F3}", scale.x, scale.y, scale.z));
Console.WriteLine("isAspectRatioSameWithEditor: " + setupScale.isAspectRatioSameWithEditor());
