/*
 * Sets the sprite and child sprite draw orders from world position, so objects lower on screen,
 * and further right at equal height, render in front.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Rendering.Universal;

public partial class BuildingControl:MonoBehaviour
{
	void SpritePos(){
		if(mySprite!=null){
			// For example, y=2 and x=3 give -200+3 = -197.
			mySprite.sortingOrder=(int)(transform.position.y*-100+transform.position.x);
		}
		if(transform.childCount>0){
			for(int a=0;a<transform.childCount-1;a++){
		   		if(transform.GetChild(a).GetComponent<SpriteRenderer>())
		    		transform.GetChild(a).GetComponent<SpriteRenderer>().sortingOrder=(int)(transform.position.y*-100+transform.position.x);
			}
		}
	}
}
