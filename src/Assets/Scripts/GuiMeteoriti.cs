/*
 * Spawns a decorative meteor every 0.5 to 0.7 seconds, using either prefab with equal odds, at a
 * random x within ±6, height 12 and depth 7. Once more than ten clones are tracked, it destroys
 * the oldest, one per frame.
 */
using UnityEngine; 
using System.Collections; 

public class GuiMeteoriti: MonoBehaviour { 

	public GameObject meteorit1, meteorit2;
	private float casMedSpawn, naslednjiSpawn, cas;
	private ArrayList kloni = new ArrayList();
	private int maxMeteoritov = 10;
	private float maxCasMedSpawn = 0.7f, minCasMedSpawn = 0.5f;
	private float mejaSpawnX = 6f, visinaSpawn = 12;

	// Update is called once per frame 
	private void Update () { 
		cas = Time.time;
		// naslednjiSpawn starts at 0, so the first meteor appears on the first frame.
		if (cas > naslednjiSpawn) {
			if (Random.Range(0, 2) == 0) {
				kloni.Add(Instantiate(meteorit1, new Vector3(Random.Range(-mejaSpawnX, mejaSpawnX), visinaSpawn, 7), transform.rotation));
			} else {
				kloni.Add(Instantiate(meteorit2, new Vector3(Random.Range(-mejaSpawnX, mejaSpawnX), visinaSpawn, 7), transform.rotation));
			}
			casMedSpawn = Random.Range(minCasMedSpawn, maxCasMedSpawn);
			naslednjiSpawn = cas + casMedSpawn;
		}
		
		if (kloni.Count > maxMeteoritov) {
			Destroy((GameObject)kloni[0]);
			kloni.RemoveAt(0);
		}
	} 
}
