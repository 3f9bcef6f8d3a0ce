/*
 * One name and score pair, serializable so JsonUtility can store it.
 */
using System;
using UnityEngine;

[Serializable]
public class Score
{
    public string name;
    public float score;

    public Score(string name, float score){
        this.name = name;
        this.score = score;
    }
}
