using UnityEngine;

public partial class ScenePlayUI
{
}
