/*
 * Every respawtime seconds spawns a random ursos prefab at a random point in posicoes and slows
 * the wheel as passengers pile up.
 */
using UnityEngine;

public class canhaodeursoTrain : MonoBehaviour {

	float contador;
	public Transform[] posicoes;
	public GameObject[] objective;
	public GameObject[] ursos;
	public GameObject paideurso;
	public Transform carona;
	public Rodatrain roda;
	float velgiro;
	public float respawtime=3f;
	System.Random rand;
	// Use this for initialization
	void Start () {
		rand= new System.Random();
		velgiro= roda.velocity;
	}
	
	// Update is called once per frame
	void Update () {
		contador+=Time.deltaTime;
		// Starting speed over children plus one, e.g. 12 with three children in carona gives 3.
		roda.velocity=velgiro/(carona.GetChildCount()+1);
	if(contador>respawtime)
		{
		contador=0f;
		int posicao= rand.Next(posicoes.Length);
		GameObject objetopai= (GameObject) Instantiate(ursos[Random.Range(0,ursos.Length)],posicoes[posicao].position, posicoes[posicao].rotation);
		// Only spawns parented under paideurso get a target and carona.
		if(paideurso)
		{
		objetopai.transform.parent=paideurso.transform;
		int objt=Random.Range(0, objective.Length);
		objetopai.SendMessage("setObjective",objective[objt]);
		objetopai.SendMessage("setCarona",carona);
		}
		}	
	}
}
