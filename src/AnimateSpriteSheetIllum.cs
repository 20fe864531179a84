using UnityEngine;
using System.Collections;

/// <summary>
/// Steps the "_Illum" texture offset across a Columns x Rows sprite sheet so the glow layer stays
/// in sync with the base texture.
/// </summary>
public class AnimateSpriteSheetIllum : MonoBehaviour {

	Material materialCopy;



	//SET THESE NUMBERS TO MATCH YOUR TEXTURE


  public int Columns = 5;  //X set the material tiling to 1/columns
  public int Rows = 5;  //Y      1/rows
  public float FramesPerSecond = 10f;
  public bool RunOnce = true;
  

  
 /// <summary>
 /// Length of one full pass. For example, 5 x 5 frames at 10 fps is 25 x 0.1 s = 2.5 s.
 /// </summary>
 public float RunTimeInSeconds
    {
        get { return (1.0f / FramesPerSecond) * (Columns * Rows); }
    }    
  
	void Awake()
	{
		// The material is copied so that offset changes affect only this renderer, not every
		// renderer sharing the original material.
		materialCopy = new Material( GetComponent<Renderer>().sharedMaterial );
		GetComponent<Renderer>().sharedMaterial = materialCopy;
		// Compute the tile size required to cover the UV.
		var tileSize = new Vector2( 1.0f/Columns, 1.0f/Rows );
		GetComponent<Renderer>().sharedMaterial.SetTextureScale("_Illum", tileSize );
	}			
  void OnEnable ()
  {
    // Each enable starts a new pass from the first frame.
    StartCoroutine (UpdateTiling ());
  }

  IEnumerator UpdateTiling ()
  {
  	
	//illumination allows you to match up the illumination layer so it syncs with the base texture
	
  		float x = 0;
		float y = 0;
		Vector2 offset = Vector2.zero;
		
		
    while (true)
    {
		for (int i = Rows-1; i >= 0; i--)   //reverse order so it starts top left corner
		{
			// With 5 rows, the first offset y is 4/5 = 0.8 and the last is 0.
			y = (float)i/Rows;
			for(int j = 0; j <= Columns-1; j++)
			{
				// With 5 columns, x steps 0, 0.2, 0.4, 0.6, 0.8 within each row.
				x = (float)j/Columns;
        		offset.Set(x, y);
				GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_Illum",offset);
 
          		yield return new WaitForSeconds (1.0f/FramesPerSecond);
				
			}
		}
		
		// With RunOnce, the sheet holds its last frame, at offset ((Columns-1)/Columns, 0).
		if(RunOnce==true)
		{
			yield break;
		}
    }
  }

}
