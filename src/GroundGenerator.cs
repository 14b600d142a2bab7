using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Ground generator
/// </summary>
public class GroundGenerator : MonoBehaviour {

    public GameObject[] groundPrefabs; //кубы на которые будут генироваться

    private Transform playerVeriable;
    private List< GameObject > activeGround;

    private float Zspawn = 5.0f; // Расстоние на которое начинается генерация кубов   
    private float groundQuadLength = 10;// Длина куба
    private float safeZone = 7; // Зона, после которой начинает генерироваться новые кубы
    private int amounGroundQuadsOnScreen = 5; // количество генерируемых блоков

    // Use this for initialization
    void Start () {
        activeGround = new List< GameObject >();
        playerVeriable = GameObject.FindGameObjectWithTag( "Player" ).transform;

        for ( int i = 0 ; i < amounGroundQuadsOnScreen ; i++ ) {
            SpawnGroundQuads();
        }
    }

    // Update is called once per frame
    void Update () {
        // Example: after the five starting quads Zspawn is 55, so this fires once player z passes
        // 55 - 50 + 7 = 12; the next spawn moves the threshold to 22.
        if ( playerVeriable.position.z - safeZone > ( Zspawn - amounGroundQuadsOnScreen * groundQuadLength ) ) {
            SpawnGroundQuads();
            // Spawn then destroy keeps exactly five quads alive; the list is oldest first, so
            // index 0 is always the one furthest behind.
            DestroyGroundQuads();
        }
    }

    /// <summary>
    /// Спавн земляных кубов (за очередью спавна следит Zspawn)
    /// </summary>
    private void SpawnGroundQuads ( int prefabIndex = -1 ) {
        // The int Random.Range excludes its upper bound, so any prefab can be picked; an empty
        // array makes this index throw.
        GameObject go = Instantiate( groundPrefabs[ Random.Range( 0 , groundPrefabs.Length ) ] ) as GameObject;
        go.transform.SetParent( transform ); // generated obj - child of generator
        // Set in world space after parenting, so x and y are always zero.
        go.transform.position = Vector3.forward * Zspawn;
        Zspawn += groundQuadLength;
        activeGround.Add( go );
    }

    /// <summary>
    /// Уничтожение земляных блоков
    /// </summary>
    private void DestroyGroundQuads () {
        Destroy( activeGround[ 0 ] );
        activeGround.RemoveAt( 0 );
    }
}
