/*
 * Moves the enemy left every frame. Once no camera sees it, the enemy goes back to the spawn
 * point's x at a random height within the orthographic view. Touching the doge object ends the
 * round through the controller on the background object. The triggers depend on the references
 * that Start looks up.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour
{
    public float enemySpeed;
    private GameObject dogeObject;

    private Transform spawnPoint;
    private float time;
    private GameObject enemy;
    private Camera mainCamera;
    private GameObject bg;
    private GrowingDogeGameController gc;
    private GameObject menuObject;
    private DelegateMenu menu;

    void OnBecameInvisible()
    {
        Debug.Log("became invisible");
        if (Camera.main == null)
            return;
        // The range is half the view height minus 0.5. With orthographicSize 5, the respawn y
        // falls between -4.5 and 4.5, which keeps the enemy just inside the top and bottom edges.
        float range = Camera.main.orthographicSize - 0.5f;
        if (transform != null)
        {
            transform.position = new Vector3(spawnPoint.position.x,
                                            Random.Range(-range, range),
                                            transform.position.z);
        }

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject == dogeObject)
        {
            gc.endGame();
        }
    }

    // Use this for initialization
    void Start()
    {
        mainCamera = Camera.main;
        dogeObject = GameObject.Find("doge");
        spawnPoint = GameObject.Find("SpawnPoint").transform;
        bg = GameObject.Find("background");
        gc = bg.GetComponent("GrowingDogeGameController") as GrowingDogeGameController;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 currentPosition = transform.position;
        // enemySpeed is in world units per second, because the step is scaled by the frame time.
        currentPosition.x -= enemySpeed * Time.deltaTime;
        transform.position = currentPosition;
    }
}
