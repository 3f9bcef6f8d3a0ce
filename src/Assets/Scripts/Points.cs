using UnityEngine;
using UnityEngine.UI;

public class Points : MonoBehaviour
{
  public Text score;
  /// <summary>
  /// Both fields are static, so every Points shares them and they survive scene loads.
  /// </summary>
  private static bool twoPlayer;
  private static int points;
  // Start is called before the first frame update
  void Start()
  {
  }

  // Update is called once per frame
  void Update()
  {
    score.text = "Score: " + points;
  }

  public void incPoints(int amount)
  {
    // This adds to the shared static total, so a hit counts the same on any Points instance.
    points = points + amount;
  }

  public void setPoints(int amount)
  {
    points = amount;
  }

  public int getPoints()
  {
    Debug.Log("YOOOO" + points);
    return points;
  }

  public void twoPlayerTick()
  {
    // This toggles the flag, so two calls restore the earlier value.
    twoPlayer = !twoPlayer;
  }

  public bool getTwoPlayer()
  {
    return twoPlayer;
  }
}
