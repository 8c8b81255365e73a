using UnityEngine;

[System.Serializable]
public class SecondIntro : MonoBehaviour {

	public Texture[] Imagens;//texturas que serao colocadas
	float TempoParaPassar;
	int i;//variavel inteira
	
	void Start () 
	{
		i = 0; //recebe a primeira imagem do array
		// An empty Imagens array throws on this first index.
		renderer.material.mainTexture = Imagens[i];//Comeca com a primeira imagem na textura
	}
	
	void Update () 
	{
		
		TempoParaPassar += Time.deltaTime;//incrimenta assim que passa as fases
		
		// Each picture stays just over 3 seconds. After the last one, the menu scene loads.
		if(i < Imagens.Length && TempoParaPassar > 3)
			{
				i ++; //i recebe +1
				if(i < Imagens.Length)
				renderer.material.mainTexture = Imagens[i];//textura vai trocar a imagem
				TempoParaPassar = 0; //tempo vai zerar
			}
		
		if(i >= Imagens.Length) Application.LoadLevel("Menu");
		//verifica quando i receber o final da array de imagens, saltar para proxima cena
	}
}
