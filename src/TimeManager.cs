/*
 * LevelUpSlowMotion drops Time.timeScale to slowdownFactor; Update then raises it back to 1 over
 * slowdownLength real seconds, so 0.1 to 1 takes 0.9 s.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour
{

  public float slowdownFactor = 0.1f;
  public float slowdownLength = 1f;

    void Update()
    {

      Time.timeScale += (1f / slowdownLength) * Time.unscaledDeltaTime;
      Time.timeScale = Mathf.Clamp(Time.timeScale, 0f, 1f);

    }

    public void LevelUpSlowMotion(){
      Time.timeScale = slowdownFactor;
      Time.fixedDeltaTime = Time.timeScale * .02f;
    }


}
