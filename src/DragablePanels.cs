/*
 * Turns a one-finger swipe, or a left-mouse drag when not on iOS or Android, into panel paging
 * through a UIPanelManager on the same object. Each frame, the press offset along the chosen axis
 * is scaled by speed and used to place the current panel relative to this object's position. On
 * release, a previous-frame offset beyond 30 pixels pages forward if negative or back if positive.
 * When loja is set, it also activates left or right.
 */
using UnityEngine;

public class DragablePanels : MonoBehaviour {
	private UIPanelManager manager;
	
	public MonoBehaviour loja;
	
	public GameObject left;
	public GameObject right;
	
	public enum dir { X, Y };
	public dir direcao;
	
	public Collider col;
	public Camera cam;
	
	public float speed = 0.4f;
	
	/// <summary>
	/// Offset from the previous frame, so a release decides the page direction from the last drag
	/// movement.
	/// </summary>
	float prevdelta=0;
	
	Vector3 camStart;
	
	void Start(){
			//Save camera position
			camStart = transform.position;
		
			//ref
			manager = gameObject.GetComponent<UIPanelManager>();
	}	
		
	/// <summary>
	/// Screen position where the current press began; drag offsets are measured from it.
	/// </summary>
	Vector3 lastp = Vector3.zero;
	void Update(){
		float delta=0;
		//with inertia
		if (Input.touchCount > 0){
			Touch t = Input.touches[0];
			
			
			if (col){
				Ray r = cam.ScreenPointToRay(t.position);
				RaycastHit h = new RaycastHit();
				// A press outside the collider returns early, so the panel is not moved and
				// prevdelta is not updated.
				if (! col.Raycast(r,out h,Mathf.Infinity)) return;
			}
			
			if (t.phase == TouchPhase.Began){
				lastp = Input.touches[0].position;
			}
			
			// Example: a press at x=400 dragged to x=300 gives delta -100, which moves the panel
			// -40 at speed 0.4 and pages forward on release.
			if (direcao == dir.X) delta = t.position.x - lastp.x;
			if (direcao == dir.Y) delta = t.position.y - lastp.y;
			
			
			//detect release
			if (t.phase == TouchPhase.Ended){
					if (Mathf.Abs(prevdelta) > 30){
						
						if (prevdelta < 0){
							manager.MoveForward();
							if(loja){
							
							left.active=true;
							print ("direita1");	
							}
							
						}
						else{ 
							manager.MoveBack();
							if(loja){
							right.active =true;
							
							print ("esquerda1");	
							}
						}
							
						
						lastp = Vector3.zero;
						
					}
			}
		}else{
			//mouse editor(when running on iOS, is on the second half)
			if (Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android){
				if (Input.GetMouseButton(0))
				{
					
					if (col){
						Ray r = cam.ScreenPointToRay(Input.mousePosition);
						RaycastHit h = new RaycastHit();
						if (! col.Raycast(r,out h,Mathf.Infinity)) return;
					}
					
					if (Input.GetMouseButtonDown(0))
					{
						lastp = Input.mousePosition;
					}
					
					if(direcao == dir.X) delta = Input.mousePosition.x - lastp.x;
					else if(direcao == dir.Y) {delta = Input.mousePosition.y - lastp.y;}
				}else{
					// With no button held, delta stays 0, so the panel returns to this object's
					// position.
					lastp = Vector3.zero;
				}
				
				//detect release
				if (Input.GetMouseButtonUp(0)){
						if (Mathf.Abs(prevdelta) > 30){
							
							if (prevdelta < 0){
								manager.MoveForward();
								if(loja){
								left.active=true;
								
								print ("direita2");	
								}
							}
							else{
								manager.MoveBack();
								if(loja){
								right.active =true;
								
								print ("esquerda2");	
								}
							}
						
							
							lastp = Vector3.zero;
							
						}
				}	
			}
		}
		
		
		
		// The panel is placed relative to this object's current position each frame.
		camStart = transform.position;
		
		//Current panel might be null when two panels are already in the middle of screen. in this case we stop any motion.
		if (manager.CurrentPanel)
		{
			if (direcao == dir.X)
				manager.CurrentPanel.gameObject.transform.position = new Vector3(camStart.x + delta*speed, camStart.y, camStart.z);
			if (direcao == dir.Y)
				manager.CurrentPanel.gameObject.transform.position = new Vector3(camStart.x, camStart.y + delta*speed, camStart.z);
		}
		
		//Save easing
		prevdelta = delta;
	}
}
