/*
 * Spawns bears and plushes at random positions. Bears come in waves: once respawtime passes, up to
 * wavemax bears appear at least 0.6 s apart, then the timer restarts. Plushes come in groups of 1
 * to 3 on their own timer. The Chance fields are percentages rolled against Random.Range(0,100);
 * Gerenciador raises them over time, shortening delays and enlarging waves.
 */
using UnityEngine;

public class canhaodeurso : MonoBehaviour {
	private float contador =0;
	private float contadorp = 0;
	public Transform[] posicoes;
	public Transform[] posicoesp;
	public float respawtime = 10;
	public float respawtimep= 10;
	public GameObject[] objective;
	private bool onetime = false;
	
	public float jumpforce = 1000;
	
	// Lista de objetos ursos e plushies
	public float timeGame = 0;
	public GameObject[] ursos;
	public GameObject[] plushes;
	public int instanturso = 0;
	public int wavemax =0;
	private int atualwave = 0;

	public int ChancedePosicao =20;
	public int ChancedeQuantidade = 60;
	public int ChancedeTempo = 40;

	public int ChancedePosicaoP =20;
	public int ChancedeQuantidadeP = 60;
	public int ChancedeTempoP = 40;
	
	private System.Random rand;
	private int escolha;
	
	private float microdelay;
	
	// Use this for initialization
	void Start () {
		
		rand = new System.Random();
		
	}
	
	// Update is called once per frame
	void Update () {
		contador += Time.deltaTime;

	//escolhendo locais aleatórios

		microdelay += Time.deltaTime;

			contadorp += Time.deltaTime;
		timeGame += Time.deltaTime;
		
		if(Random.Range(0,100)< ChancedePosicao){
			// escolha is rerolled only on a ChancedePosicao roll. Bear spawns pick their own
			// positions, so only plush groups read escolha.
			escolha = rand.Next(posicoes.Length);
		}

		if(Random.Range(0,100) < ChancedeQuantidade){
			instanturso = rand.Next(3);
		}else{
		instanturso=0;
		}


		if (contador > respawtime) {
				

				// This runs every frame until the wave ends, so respawtime (0.5 to 3 s on a roll,
				// else 4) and wavemax are rerolled throughout. The wave stops when atualwave
				// reaches whatever wavemax is current.
				if(Random.Range(0,100)< ChancedeTempo){
					respawtime = Random.Range (0.5f ,3f);

				}else{
				respawtime =4;
				}

			if(Random.Range(0,100)< ChancedeQuantidade){
				wavemax = Random.Range(1,6);
			}

			
				// microdelay keeps counting between waves, so a wave's first bear can spawn on the
				// frame the timer passes.
				if(microdelay > 0.6f){
					if(atualwave < wavemax){
						microdelay =0;

						atualwave++;
						int randnum = Random.Range(0, posicoes.Length);
						GameObject instantiatedProjectile = (GameObject)
							Instantiate(ursos[Random.Range(0,ursos.Length)],
					            posicoes[randnum].position ,
					            posicoes[randnum].rotation);
					
						instantiatedProjectile.rigidbody.AddRelativeForce(Vector3.up * jumpforce);
					}else{
						// Resetting contador keeps it below respawtime, so the rolls above stop
						// until the next wave.
						contador = 0;
					atualwave = 0;
					}
				}
			
		}


		if(Random.Range(0,100) < ChancedePosicaoP){
			escolha = rand.Next(posicoes.Length);
		}

		if(Random.Range(0,100)< ChancedeQuantidadeP){
			instanturso = rand.Next(3);
		}else{
		instanturso=0;
		}


		if (contadorp > respawtimep) {



				// Next plush delay is 3 to 20 s on a ChancedeTempoP roll, else 21.
				if(Random.Range(0,100)< ChancedeTempoP){
					respawtimep = Random.Range (3f ,20f);
				
				}else{
				respawtimep =21;
			}

			contadorp = 0;
			
			// i runs from 0 to instanturso, giving 1 to 3 plushes at consecutive posicoesp slots
			// that wrap around. For example, escolha 4 and instanturso 2 with 5 slots uses slots
			// 4, 0 and 1.
			for (int i=0; i<=instanturso; i++) {
				int posicao = (escolha+i) % posicoesp.Length;
				GameObject instantiatedProjectile = (GameObject)
					Instantiate(plushes[Random.Range(0,plushes.Length)],
					            posicoesp[posicao].position ,
					            posicoesp[posicao].rotation);				
				instantiatedProjectile.rigidbody.AddRelativeForce(Vector3.up * jumpforce/2);
			}
		}
		
	}
}
