/*
 * Declares two empty components that add no behaviour of their own.
 */
using UnityEngine;



public class T4MPartSC:MonoBehaviour{
	
}

public class T4MPlantObjSC:MonoBehaviour{
	
}
