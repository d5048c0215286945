/*
 * Shows a purchase-confirmation graphic. ShowProduct compares a product id with ten exact,
 * case-sensitive strings and moves the matching GameObject to showPosition. Any other id moves all
 * ten objects to hidePosition.
 */
using UnityEngine;

public class Infobox_Succes : MonoBehaviour {

	/// <summary>
	/// There is one display object for each recognised product id.
	/// </summary>
	public GameObject productBeer, product100DT, product220DT, product550DT, product1000DT,
	productAddArmor, productSapper, productGOAS, productClever, productUltimate;
	public GameObject showPosition;
	public GameObject hidePosition;

	/// <summary>
	/// A match moves only that object and leaves the others where they are, so hiding a shown
	/// product takes a call with an id that matches none of the ten.
	/// </summary>
	public void ShowProduct (string product)
	{
		if (product == "supportbeer") {
			productBeer.transform.position = showPosition.transform.position;
		} else if (product == "dogtags100") {
			product100DT.transform.position = showPosition.transform.position;
		} else if (product == "dogtags220") {
			product220DT.transform.position = showPosition.transform.position;
		} else if (product == "dogtags550") {
			product550DT.transform.position = showPosition.transform.position;
		} else if (product == "dogtags1000") {
			product1000DT.transform.position = showPosition.transform.position;
		} else if (product == "additionalarmor") {
			productAddArmor.transform.position = showPosition.transform.position;
		} else if (product == "recruitsapper") {
			productSapper.transform.position = showPosition.transform.position;
		} else if (product == "generalofarmies") {
			productGOAS.transform.position = showPosition.transform.position;
		} else if (product == "cleverpack") {
			productClever.transform.position = showPosition.transform.position;
		} else if (product == "ultimatepack") {
			productUltimate.transform.position = showPosition.transform.position;
		} else {
			// The fallback branch hides every product, including ones that were never shown.
			productBeer.transform.position = hidePosition.transform.position;
			product100DT.transform.position = hidePosition.transform.position;
			product220DT.transform.position = hidePosition.transform.position;
			product550DT.transform.position = hidePosition.transform.position;
			product1000DT.transform.position = hidePosition.transform.position;
			productAddArmor.transform.position = hidePosition.transform.position;
			productSapper.transform.position = hidePosition.transform.position;
			productGOAS.transform.position = hidePosition.transform.position;
			productClever.transform.position = hidePosition.transform.position;
			productUltimate.transform.position = hidePosition.transform.position;
		}
	}
}
