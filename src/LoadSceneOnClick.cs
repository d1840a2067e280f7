/*
 * Clicking this object loads the scene sceneCounter build indices away from the active scene,
 * wrapping past either end of the build list.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class LoadSceneOnClick : MonoBehaviour, IPointerClickHandler
{
    public int sceneCounter;
    const int min_level_index = 0;
    public void OnPointerClick(PointerEventData eventData)
    {
        Scene current_scene = SceneManager.GetActiveScene();
        int target_scene_index = current_scene.buildIndex + sceneCounter;

        // Wrap around... an easy way to go to credits and have it loop back to start
        if(target_scene_index >= SceneManager.sceneCountInBuildSettings)
        {
            target_scene_index = min_level_index;
        }
        else if(target_scene_index < min_level_index) 
        { 
            // Example: with 5 scenes, index 0 and sceneCounter -1 gives -1, so scene 4 loads.
            target_scene_index = SceneManager.sceneCountInBuildSettings - 1;
        }

        

        SceneManager.LoadScene(target_scene_index);
    }
}
