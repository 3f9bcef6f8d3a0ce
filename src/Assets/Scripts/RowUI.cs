/*
 * Holds the three text fields that ScoreUI fills for one table row.
 */
using UnityEngine;
using UnityEngine.UI;

public class RowUI : MonoBehaviour
{
    public Text rank;
    public Text name;
    public Text score;
    }
