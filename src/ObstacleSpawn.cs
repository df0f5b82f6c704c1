/*
 * Spawns obstacles, road lines and walls from fixed points on four independent countdown timers.
 * Each timer drops by frame time. At zero it instantiates its prefab with SpawnPointRot's
 * rotation, resets, and destroys the copy 7 seconds later.
 */
using UnityEngine;

public class ObstacleSpawn : MonoBehaviour
{
    public GameObject[] Enemies;
    public float Timer;

    public Transform[] SpawnPoint;
    public Transform SpawnPointRot;

    //road lines

    public GameObject roadLine;

    public float roadLineTimer;
    public Transform SpawnPoint1;
    public Transform SpawnPoint2;

    //bottom walls
    public GameObject BottomWall;
    public float wallBottomTimer;

    //top walls
    public float wallTopTimer;
    public GameObject TopWall;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Timer -= Time.deltaTime;
        if(Timer <= 0)
        {
            // Integer Random.Range excludes its upper bound, so every entry of Enemies and
            // SpawnPoint can be chosen; both arrays need at least one element.
            var newEnemy = Instantiate(Enemies[Random.Range(0,Enemies.Length)], SpawnPoint[Random.Range(0,SpawnPoint.Length)].position, SpawnPointRot.rotation);
            // Inspector values set only the first delay. After that, enemies come every 1.5 s,
            // line pairs every 0.7 s and walls every 1 s.
            Timer = 1.5f;
            Destroy(newEnemy, 7);
        }

        roadLineTimer -= Time.deltaTime;
        if(roadLineTimer <= 0)
        {
            var newLine = Instantiate(roadLine, SpawnPoint1.position, SpawnPointRot.rotation);
            var newLine2 = Instantiate(roadLine, SpawnPoint2.position, SpawnPointRot.rotation);
            roadLineTimer = 0.7f;
            Destroy(newLine, 7);
            Destroy(newLine2, 7);
        }

        wallBottomTimer -= Time.deltaTime;
        if(wallBottomTimer <= 0)
        {
            var newWall = Instantiate(BottomWall, SpawnPoint1.position, SpawnPointRot.rotation);
            wallBottomTimer = 1;
            Destroy(newWall, 7);
        }

        wallTopTimer -= Time.deltaTime;
        if (wallTopTimer <= 0)
        {
            var newWall = Instantiate(TopWall, SpawnPoint2.position, SpawnPointRot.rotation);
            wallTopTimer = 1;
            Destroy(newWall, 7);
        }
    }
}
