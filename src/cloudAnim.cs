using UnityEngine;

/// <summary>
/// Clouds drift left at 1 unit per second and respawn at the right once they reach their target x.
/// </summary>
public class cloudAnim : MonoBehaviour
{
    Vector2 targetPos;
    // Start is called before the first frame update
    void Start()
    {
        gameObject.transform.position = new Vector2(Random.Range(-10, 40), Random.Range(-5, 5));
        targetPos= new Vector2(Random.Range(-14, -22), transform.position.y);
    }

    // Update is called once per frame
    void Update()
    {
        var step = 1 * Time.deltaTime; // calculate distance to move
        transform.position = Vector3.MoveTowards(transform.position, targetPos, step);
        // MoveTowards returns the target exactly once it is within one step, so this exact
        // comparison is reached.
        if(transform.position.x == targetPos.x)
        {
            // The integer overload excludes the maximum, so the respawn x ranges from 13 to 39.
            gameObject.transform.position = new Vector2(Random.Range(13, 40), Random.Range(-5, 5));
        }
        
    }
}
