/*
 * Lazily created single instance that holds the drag start position, which Drag writes on press
 * and reads back on release.
 */
using UnityEngine;

public class GameManager {

    private GameManager()
    {
    }
    static GameManager instance;

    public Vector3 is_old_position;
    public int sample_color = 2;
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
                instance = new GameManager();
            return instance;
        }
    }
}
