/// <summary>
/// Three axis choices, both mouse axes or either alone, valued 0 to 2.
/// </summary>
[System.Serializable]
public enum RotationAxes
{
    MouseXAndY = 0,
    MouseX = 1,
    MouseY = 2
}
