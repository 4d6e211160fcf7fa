/*
 * Builds a fixed table of twelve tornado configurations in a static array that the whole process
 * shares. initialize writes every field of each entry; until it runs, the entries hold only their
 * default values, so it has to run before any entry is read. From the first entry to the last, the
 * sphere scale and x range grow while duration (3) and destroy time (4) stay the same. Only the
 * last entry changes the push collider placement and thickness.
 */
using UnityEngine;

public static class gTornadoSettings
{
    /// <summary>
    /// The array is sized for exactly the twelve indices, 0 to 11, that initialize fills.
    /// </summary>
    public static mTornado[] tornadoList = new mTornado[12];

    /// <summary>
    /// Calling this again rewrites the same constants, so a repeat call leaves the table unchanged.
    /// In every entry the destroy time is one more than the duration.
    /// </summary>
    public static void initialize()
    {
        // The first entry has the smallest sphere (0.3) and an x range of 0, so it has no sideways
        // spread.
        tornadoList[0].sphereScale = new Vector3(0.3f, 0.3f, 0.3f);
        tornadoList[0].pushColliderPosition = new Vector3(-2.8f, 5.0f, -2.0f);
        tornadoList[0].sphereHeight = -0.8f;
        tornadoList[0].duration = 3;
        tornadoList[0].xRange = 0f;
        tornadoList[0].destroytime = 4;
        tornadoList[0].pushColliderScale = new Vector3(3.0f, 10.0f, 0.1f);

        // Entries 1 to 10 raise the sphere scale by 0.1 each (0.4 to 1.3). The x range steps 0.2,
        // 0.3, 0.4, then by 0.2 up to 1.2, then by 0.4 to 2.4.
        tornadoList[1].sphereScale = new Vector3(0.4f, 0.4f, 0.4f);
        tornadoList[1].pushColliderPosition = new Vector3(-2.8f, 5.0f, -2.0f);
        tornadoList[1].sphereHeight = -0.8f;
        tornadoList[1].duration = 3;
        tornadoList[1].destroytime = 4;
        tornadoList[1].xRange = 0.2f;
        tornadoList[1].pushColliderScale = new Vector3(3.0f, 10.0f, 0.1f);

        tornadoList[2].sphereScale = new Vector3(0.5f, 0.5f, 0.5f);
        tornadoList[2].pushColliderPosition = new Vector3(-2.8f, 5.0f, -2.0f);
        tornadoList[2].sphereHeight = -0.8f;
        tornadoList[2].duration = 3;
        tornadoList[2].destroytime = 4;
        tornadoList[2].xRange = 0.3f;
        tornadoList[2].pushColliderScale = new Vector3(3.0f, 10.0f, 0.1f);

        tornadoList[3].sphereScale = new Vector3(0.6f, 0.6f, 0.6f);
        tornadoList[3].pushColliderPosition = new Vector3(-2.8f, 5.0f, -2.0f);
        tornadoList[3].sphereHeight = -0.8f;
        tornadoList[3].duration = 3;
        tornadoList[3].destroytime = 4;
        tornadoList[3].xRange = 0.4f;
        tornadoList[3].pushColliderScale = new Vector3(3.0f, 10.0f, 0.1f);

        tornadoList[4].sphereScale = new Vector3(0.7f, 0.7f, 0.7f);
        tornadoList[4].pushColliderPosition = new Vector3(-2.8f, 5.0f, -2.0f);
        tornadoList[4].sphereHeight = -0.8f;
        tornadoList[4].duration = 3;
        tornadoList[4].destroytime = 4;
        tornadoList[4].xRange = 0.6f;
        tornadoList[4].pushColliderScale = new Vector3(3.0f, 10.0f, 0.1f);

        tornadoList[5].sphereScale = new Vector3(0.8f, 0.8f, 0.8f);
        tornadoList[5].pushColliderPosition = new Vector3(-2.8f, 5.0f, -2.0f);
        tornadoList[5].sphereHeight = -0.8f;
        tornadoList[5].duration = 3;
        tornadoList[5].destroytime = 4;
        tornadoList[5].xRange = 0.8f;
        tornadoList[5].pushColliderScale = new Vector3(3.0f, 10.0f, 0.1f);

        tornadoList[6].sphereScale = new Vector3(0.9f, 0.9f, 0.9f);
        tornadoList[6].pushColliderPosition = new Vector3(-2.8f, 5.0f, -2.0f);
        tornadoList[6].sphereHeight = -0.8f;
        tornadoList[6].duration = 3;
        tornadoList[6].destroytime = 4;
        tornadoList[6].xRange = 1.0f;
        tornadoList[6].pushColliderScale = new Vector3(3.0f, 10.0f, 0.1f);

        tornadoList[7].sphereScale = new Vector3(1.0f, 1.0f, 1.0f);
        tornadoList[7].pushColliderPosition = new Vector3(-2.8f, 5.0f, -2.0f);
        tornadoList[7].sphereHeight = -0.8f;
        tornadoList[7].duration = 3;
        tornadoList[7].destroytime = 4;
        tornadoList[7].xRange = 1.2f;
        tornadoList[7].pushColliderScale = new Vector3(3.0f, 10.0f, 0.1f);

        tornadoList[8].sphereScale = new Vector3(1.1f, 1.1f, 1.1f);
        tornadoList[8].pushColliderPosition = new Vector3(-2.8f, 5.0f, -2.0f);
        tornadoList[8].sphereHeight = -0.8f;
        tornadoList[8].duration = 3;
        tornadoList[8].destroytime = 4;
        tornadoList[8].xRange = 1.6f;
        tornadoList[8].pushColliderScale = new Vector3(3.0f, 10.0f, 0.1f);

        tornadoList[9].sphereScale = new Vector3(1.2f, 1.2f, 1.2f);
        tornadoList[9].pushColliderPosition = new Vector3(-2.8f, 5.0f, -2.0f);
        tornadoList[9].sphereHeight = -0.8f;
        tornadoList[9].duration = 3;
        tornadoList[9].destroytime = 4;
        tornadoList[9].xRange = 2.0f;
        tornadoList[9].pushColliderScale = new Vector3(3.0f, 10.0f, 0.1f);

        tornadoList[10].sphereScale = new Vector3(1.3f, 1.3f, 1.3f);
        tornadoList[10].pushColliderPosition = new Vector3(-2.8f, 5.0f, -2.0f);
        tornadoList[10].sphereHeight = -0.8f;
        tornadoList[10].duration = 3;
        tornadoList[10].destroytime = 4;
        tornadoList[10].xRange = 2.4f;
        tornadoList[10].pushColliderScale = new Vector3(3.0f, 10.0f, 0.1f);

        // The last entry jumps to a sphere scale of 1.5 and an x range of 3.0. It also lowers the
        // push collider to y 4.0, moves it to z -2.2 and triples its z thickness from 0.1 to 0.3.
        tornadoList[11].sphereScale = new Vector3(1.5f, 1.5f, 1.5f);
        tornadoList[11].pushColliderPosition = new Vector3(-2.8f, 4.0f, -2.2f);
        tornadoList[11].sphereHeight = -0.8f;
        tornadoList[11].duration = 3;
        tornadoList[11].destroytime = 4;
        tornadoList[11].xRange = 3.0f;
        tornadoList[11].pushColliderScale = new Vector3(3.0f, 10.0f, 0.3f);
    }
}
