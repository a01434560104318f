using System.Collections;
using UnityEngine;

/// <summary>
/// The prologue and ending scenes: the story plays for its length, then the lobby opens again.
/// </summary>
public class SceneStory : MonoBehaviour
{
    public float storySeconds = 10f;

    private IEnumerator Start()
    {
        yield return new WaitForSeconds(storySeconds);
        Singleton<RzSceneManager>.Instance.LoadSceneLobbyFromPrologue();
    }
}
