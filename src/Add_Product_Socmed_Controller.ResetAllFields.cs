/*
 * Returns the add-product form of Add_Product_Socmed_Controller to its starting state, and wires
 * the form's buttons to the dialog, image-capture and upload paths. ResetAllFields rewrites each
 * chosen-value label together with its backing string field, clears every multi-variety input, and
 * hides variety rows 2 to 10. It also restores the stock input fields to white and enabled, and
 * undoes the layout offsets of the syarat and lamaBarang sections before hiding them. The camera
 * and gallery handlers record the return scene, close the confirmation dialog and then hand off by
 * message to a method on the same GameObject. Upload runs as a coroutine started from the click
 * handler.
 */
using UnityEngine ;
using UnityEngine.UI ;

public partial class Add_Product_Socmed_Controller : MonoBehaviour
{
	/// <summary>
	/// Each visible label is reset together with the string field that holds the same choice, so
	/// what the form shows and what it later reads stay in step. A label changed without its field
	/// would show one value while another is stored. Calling this twice shifts the layout only
	/// once, because the shifts at the end run only while their sections are still active.
	/// </summary>
	public virtual void ResetAllFields ()
	{
		categoryChosenText.text = "Pilih Kategori" ;
		// categoryID is cleared along with the text so no earlier category choice survives behind
		// the placeholder label.
		categoryText = string.Empty ;
		categoryID = string.Empty ;
		namaBarangText.text = string.Empty ;

		hargaText.text = string.Empty ;
		deskripsiText.text = string.Empty ;

		// The condition label and conditionText are set to different strings; they are paired by
		// role here, not by matching text.
		conditionChosenText.text = "New" ;
		conditionText = "Baru" ;
		weightChosenText.text = "500" ;
		beratText = "500" ;

		preOrderChosenText.text = "Tidak (Ready Stock)" ;
		preOrderText = "Tidak (Ready Stock)" ;
		provisioningTimeChosenText.text = "1" ;
		lamaBarangText = "1" ;

		// The single-variety stock starts at 1 while each multiple-variety entry is emptied. The
		// four loops each run over their own array's length, so arrays of unequal size are all
		// fully cleared.
		stokTextSingle.text = "1" ;
		for ( int i = 0 ; i < stokTextMultiple.Length ; i ++ )
		{
			stokTextMultiple [ i ].text = string.Empty ;
		}
		for ( int j = 0 ; j < ukuranTextMultiple.Length ; j ++ )
		{
			ukuranTextMultiple [ j ].text = string.Empty ;
		}
		for ( int k = 0 ; k < warnaTextMultiple.Length ; k ++ )
		{
			warnaTextMultiple [ k ].text = string.Empty ;
		}
		for ( int l = 0 ; l < tipeTextMultiple.Length ; l ++ )
		{
			tipeTextMultiple [ l ].text = string.Empty ;
		}

		// DectivateField is called for indexes 0, 1 and 2 only; this count is fixed here rather
		// than taken from an array.
		for ( int m = 0 ; m < 3 ; m ++ )
		{
			DectivateField ( m ) ;
		}
		// One DeactivateOneRow call is made per stokTextMultiple entry, so the row count follows
		// the length of that array.
		for ( int n = 0 ; n < stokTextMultiple.Length ; n ++ )
		{
			DeactivateOneRow ( n ) ;
		}

		// Each numbered pair goes back to its on state: the On object is shown and its Off
		// counterpart is hidden.
		activateOn1.SetActive ( true ) ;
		activateOff1.SetActive ( false ) ;
		activateOn2.SetActive ( true ) ;
		activateOff2.SetActive ( false ) ;
		activateOn3.SetActive ( true ) ;
		activateOff3.SetActive ( false ) ;
		activateOn4.SetActive ( true ) ;
		activateOff4.SetActive ( false ) ;
		activateOn5.SetActive ( true ) ;
		activateOff5.SetActive ( false ) ;
		activateOn6.SetActive ( true ) ;
		activateOff6.SetActive ( false ) ;
		activateOn7.SetActive ( true ) ;
		activateOff7.SetActive ( false ) ;
		activateOn8.SetActive ( true ) ;
		activateOff8.SetActive ( false ) ;
		activateOn9.SetActive ( true ) ;
		activateOff9.SetActive ( false ) ;
		activateOn10.SetActive ( true ) ;
		activateOff10.SetActive ( false ) ;

		// Color is a struct, so each channel change is made on a copy and written back to the
		// Image. The three read-modify-write steps leave red, green and blue at 1 and alpha as it
		// was, e.g. (0.8, 0.8, 0.8, 1) becomes (1, 1, 1, 1). Transform.Find returns null when the
		// named child is missing, and the next GetComponent call then throws, stopping the rest of
		// the reset.
		var stockMultiple1Field = stock1.transform.Find ( "Stok_1_Input_Field" ) ;
		var stockMultiple1Color = stockMultiple1Field.GetComponent < Image > ( ).color ;
			stockMultiple1Color.r = 1.0f ;
		stockMultiple1Field.GetComponent < Image > ( ).color = stockMultiple1Color ;
		var stockMultiple1Color1 = stockMultiple1Field.GetComponent < Image > ( ).color ;
			stockMultiple1Color1.g = 1.0f ;
		stockMultiple1Field.GetComponent < Image > ( ).color = stockMultiple1Color1 ;
		var stockMultiple1Color2 = stockMultiple1Field.GetComponent < Image > ( ).color ;
			stockMultiple1Color2.b = 1.0f ;
		stockMultiple1Field.GetComponent < Image > ( ).color = stockMultiple1Color2 ;
		// The InputField is re-enabled only after its Image is back to white.
		stockMultiple1Field.GetComponent < InputField > ( ).enabled = true ;

		// The same white-and-enable restore is repeated for each of rows 2 to 10, each looking up
		// its own numbered child name under its own stock object.
		var stockMultiple2Field = stock2.transform.Find ( "Stok_2_Input_Field" ) ;
		var stockMultiple2Color = stockMultiple2Field.GetComponent < Image > ( ).color ;
			stockMultiple2Color.r = 1.0f ;
		stockMultiple2Field.GetComponent < Image > ( ).color = stockMultiple2Color ;
		var stockMultiple2Color1 = stockMultiple2Field.GetComponent < Image > ( ).color ;
			stockMultiple2Color1.g = 1.0f ;
		stockMultiple2Field.GetComponent < Image > ( ).color = stockMultiple2Color1 ;
		var stockMultiple2Color2 = stockMultiple2Field.GetComponent < Image > ( ).color ;
			stockMultiple2Color2.b = 1.0f ;
		stockMultiple2Field.GetComponent < Image > ( ).color = stockMultiple2Color2 ;
		stockMultiple2Field.GetComponent < InputField > ( ).enabled = true ;

		var stockMultiple3Field = stock3.transform.Find ( "Stok_3_Input_Field" ) ;
		var stockMultiple3Color = stockMultiple3Field.GetComponent < Image > ( ).color ;
			stockMultiple3Color.r = 1.0f ;
		stockMultiple3Field.GetComponent < Image > ( ).color = stockMultiple3Color ;
		var stockMultiple3Color1 = stockMultiple3Field.GetComponent < Image > ( ).color ;
			stockMultiple3Color1.g = 1.0f ;
		stockMultiple3Field.GetComponent < Image > ( ).color = stockMultiple3Color1 ;
		var stockMultiple3Color2 = stockMultiple3Field.GetComponent < Image > ( ).color ;
			stockMultiple3Color2.b = 1.0f ;
		stockMultiple3Field.GetComponent < Image > ( ).color = stockMultiple3Color2 ;
		stockMultiple3Field.GetComponent < InputField > ( ).enabled = true ;

		var stockMultiple4Field = stock4.transform.Find ( "Stok_4_Input_Field" ) ;
		var stockMultiple4Color = stockMultiple4Field.GetComponent < Image > ( ).color ;
			stockMultiple4Color.r = 1.0f ;
		stockMultiple4Field.GetComponent < Image > ( ).color = stockMultiple4Color ;
		var stockMultiple4Color1 = stockMultiple4Field.GetComponent < Image > ( ).color ;
			stockMultiple4Color1.g = 1.0f ;
		stockMultiple4Field.GetComponent < Image > ( ).color = stockMultiple4Color1 ;
		var stockMultiple4Color2 = stockMultiple4Field.GetComponent < Image > ( ).color ;
			stockMultiple4Color2.b = 1.0f ;
		stockMultiple4Field.GetComponent < Image > ( ).color = stockMultiple4Color2 ;
		stockMultiple4Field.GetComponent < InputField > ( ).enabled = true ;

		var stockMultiple5Field = stock5.transform.Find ( "Stok_5_Input_Field" ) ;
		var stockMultiple5Color = stockMultiple5Field.GetComponent < Image > ( ).color ;
			stockMultiple5Color.r = 1.0f ;
		stockMultiple5Field.GetComponent < Image > ( ).color = stockMultiple5Color ;
		var stockMultiple5Color1 = stockMultiple5Field.GetComponent < Image > ( ).color ;
			stockMultiple5Color1.g = 1.0f ;
		stockMultiple5Field.GetComponent < Image > ( ).color = stockMultiple5Color1 ;
		var stockMultiple5Color2 = stockMultiple5Field.GetComponent < Image > ( ).color ;
			stockMultiple5Color2.b = 1.0f ;
		stockMultiple5Field.GetComponent < Image > ( ).color = stockMultiple5Color2 ;
		stockMultiple5Field.GetComponent < InputField > ( ).enabled = true ;

		var stockMultiple6Field = stock6.transform.Find ( "Stok_6_Input_Field" ) ;
		var stockMultiple6Color = stockMultiple6Field.GetComponent < Image > ( ).color ;
			stockMultiple6Color.r = 1.0f ;
		stockMultiple6Field.GetComponent < Image > ( ).color = stockMultiple6Color ;
		var stockMultiple6Color1 = stockMultiple6Field.GetComponent < Image > ( ).color ;
			stockMultiple6Color1.g = 1.0f ;
		stockMultiple6Field.GetComponent < Image > ( ).color = stockMultiple6Color1 ;
		var stockMultiple6Color2 = stockMultiple6Field.GetComponent < Image > ( ).color ;
			stockMultiple6Color2.b = 1.0f ;
		stockMultiple6Field.GetComponent < Image > ( ).color = stockMultiple6Color2 ;
		stockMultiple6Field.GetComponent < InputField > ( ).enabled = true ;

		var stockMultiple7Field = stock7.transform.Find ( "Stok_7_Input_Field" ) ;
		var stockMultiple7Color = stockMultiple7Field.GetComponent < Image > ( ).color ;
			stockMultiple7Color.r = 1.0f ;
		stockMultiple7Field.GetComponent < Image > ( ).color = stockMultiple7Color ;
		var stockMultiple7Color1 = stockMultiple7Field.GetComponent < Image > ( ).color ;
			stockMultiple7Color1.g = 1.0f ;
		stockMultiple7Field.GetComponent < Image > ( ).color = stockMultiple7Color1 ;
		var stockMultiple7Color2 = stockMultiple7Field.GetComponent < Image > ( ).color ;
			stockMultiple7Color2.b = 1.0f ;
		stockMultiple7Field.GetComponent < Image > ( ).color = stockMultiple7Color2 ;
		stockMultiple7Field.GetComponent < InputField > ( ).enabled = true ;

		var stockMultiple8Field = stock8.transform.Find ( "Stok_8_Input_Field" ) ;
		var stockMultiple8Color = stockMultiple8Field.GetComponent < Image > ( ).color ;
			stockMultiple8Color.r = 1.0f ;
		stockMultiple8Field.GetComponent < Image > ( ).color = stockMultiple8Color ;
		var stockMultiple8Color1 = stockMultiple8Field.GetComponent < Image > ( ).color ;
			stockMultiple8Color1.g = 1.0f ;
		stockMultiple8Field.GetComponent < Image > ( ).color = stockMultiple8Color1 ;
		var stockMultiple8Color2 = stockMultiple8Field.GetComponent < Image > ( ).color ;
			stockMultiple8Color2.b = 1.0f ;
		stockMultiple8Field.GetComponent < Image > ( ).color = stockMultiple8Color2 ;
		stockMultiple8Field.GetComponent < InputField > ( ).enabled = true ;

		var stockMultiple9Field = stock9.transform.Find ( "Stok_9_Input_Field" ) ;
		var stockMultiple9Color = stockMultiple9Field.GetComponent < Image > ( ).color ;
			stockMultiple9Color.r = 1.0f ;
		stockMultiple9Field.GetComponent < Image > ( ).color = stockMultiple9Color ;
		var stockMultiple9Color1 = stockMultiple9Field.GetComponent < Image > ( ).color ;
			stockMultiple9Color1.g = 1.0f ;
		stockMultiple9Field.GetComponent < Image > ( ).color = stockMultiple9Color1 ;
		var stockMultiple9Color2 = stockMultiple9Field.GetComponent < Image > ( ).color ;
			stockMultiple9Color2.b = 1.0f ;
		stockMultiple9Field.GetComponent < Image > ( ).color = stockMultiple9Color2 ;
		stockMultiple9Field.GetComponent < InputField > ( ).enabled = true ;

		var stockMultiple10Field = stock10.transform.Find ( "Stok_10_Input_Field" ) ;
		var stockMultiple10Color = stockMultiple10Field.GetComponent < Image > ( ).color ;
			stockMultiple10Color.r = 1.0f ;
		stockMultiple10Field.GetComponent < Image > ( ).color = stockMultiple10Color ;
		var stockMultiple10Color1 = stockMultiple10Field.GetComponent < Image > ( ).color ;
			stockMultiple10Color1.g = 1.0f ;
		stockMultiple10Field.GetComponent < Image > ( ).color = stockMultiple10Color1 ;
		var stockMultiple10Color2 = stockMultiple10Field.GetComponent < Image > ( ).color ;
			stockMultiple10Color2.b = 1.0f ;
		stockMultiple10Field.GetComponent < Image > ( ).color = stockMultiple10Color2 ;
		stockMultiple10Field.GetComponent < InputField > ( ).enabled = true ;

		// Row 1 stays active; rows 2 to 10 are hidden along with their size, color, type and
		// activate objects, so the form shows a single row again.
		stock2.SetActive ( false ) ;
		size2.SetActive ( false ) ;
		color2.SetActive ( false ) ;
		type2.SetActive ( false ) ;
		activate2.SetActive ( false ) ;

		stock3.SetActive ( false ) ;
		size3.SetActive ( false ) ;
		color3.SetActive ( false ) ;
		type3.SetActive ( false ) ;
		activate3.SetActive ( false ) ;

		stock4.SetActive ( false ) ;
		size4.SetActive ( false ) ;
		color4.SetActive ( false ) ;
		type4.SetActive ( false ) ;
		activate4.SetActive ( false ) ;

		stock5.SetActive ( false ) ;
		size5.SetActive ( false ) ;
		color5.SetActive ( false ) ;
		type5.SetActive ( false ) ;
		activate5.SetActive ( false ) ;

		stock6.SetActive ( false ) ;
		size6.SetActive ( false ) ;
		color6.SetActive ( false ) ;
		type6.SetActive ( false ) ;
		activate6.SetActive ( false ) ;

		stock7.SetActive ( false ) ;
		size7.SetActive ( false ) ;
		color7.SetActive ( false ) ;
		type7.SetActive ( false ) ;
		activate7.SetActive ( false ) ;

		stock8.SetActive ( false ) ;
		size8.SetActive ( false ) ;
		color8.SetActive ( false ) ;
		type8.SetActive ( false ) ;
		activate8.SetActive ( false ) ;

		stock9.SetActive ( false ) ;
		size9.SetActive ( false ) ;
		color9.SetActive ( false ) ;
		type9.SetActive ( false ) ;
		activate9.SetActive ( false ) ;

		stock10.SetActive ( false ) ;
		size10.SetActive ( false ) ;
		color10.SetActive ( false ) ;
		type10.SetActive ( false ) ;
		activate10.SetActive ( false ) ;

		// Single-variety entry is shown and multiple-variety entry hidden, and
		// amountMultipleVariety drops back to 1 to match the one visible row.
		singleVariety.SetActive ( true ) ;
		multipleVariety.SetActive ( false ) ;

		amountMultipleVariety = 1 ;

		// The return policy label and its value go back to the same default string.
		returnPolicyChosenText.text = "Tidak" ;
		returnPolicyText = "Tidak" ;

		syaratText.text = string.Empty ;

		// Any dropdown left open is closed before the layout below is changed.
		CloseAllDropdown ( ) ;

		// The active check comes before syarat is hidden so its offset is undone only once: share
		// moves up 366 and the parent content shrinks by 366. If syarat is already inactive
		// nothing moves, so a second reset leaves positions unchanged.
		if ( syarat.active == true )
		{
			// anchoredPosition is a Vector2 struct, so y is changed on a copy and assigned back;
			// e.g. share at y = -1200 ends at -834.
			var shareY = share.GetComponent < RectTransform > ( ).anchoredPosition.y + 366 ;
			var sharePosition = share.GetComponent < RectTransform > ( ).anchoredPosition ;
			sharePosition.y = shareY ;
			share.GetComponent < RectTransform > ( ).anchoredPosition = sharePosition ;

			// The height is taken from share's parent RectTransform, so share must stay a child of
			// the content object this section resizes.
			var parentHeight = share.transform.parent.gameObject.GetComponent < RectTransform > ( ).sizeDelta.y - 366 ;
			var parentSize = share.transform.parent.gameObject.GetComponent < RectTransform > ( ).sizeDelta ;
			parentSize.y = parentHeight ;
			share.transform.parent.gameObject.GetComponent < RectTransform > ( ).sizeDelta = parentSize ;
		}

		syarat.SetActive ( false ) ;

		// The same once-only pattern applies to lamaBarang: share, returnPolicy and variasiDanStok
		// each move up 117 while the parent height shrinks by 200. With both sections active,
		// share rises 366 + 117 = 483 and the parent shrinks 366 + 200 = 566 in total.
		if ( lamaBarang.active == true )
		{
			var shareY = share.GetComponent < RectTransform > ( ).anchoredPosition.y + 117 ;
			var sharePosition = share.GetComponent < RectTransform > ( ).anchoredPosition ;
			sharePosition.y = shareY ;
			share.GetComponent < RectTransform > ( ).anchoredPosition = sharePosition ;

			var returnPolicyY = returnPolicy.GetComponent < RectTransform > ( ).anchoredPosition.y + 117 ;
			var returnPolicyPosition = returnPolicy.GetComponent < RectTransform > ( ).anchoredPosition ;
			returnPolicyPosition.y = returnPolicyY ;
			returnPolicy.GetComponent < RectTransform > ( ).anchoredPosition = returnPolicyPosition ;

			var variasiDanStokY = variasiDanStok.GetComponent < RectTransform > ( ).anchoredPosition.y + 117 ;
			var variasiDanStokPosition = variasiDanStok.GetComponent < RectTransform > ( ).anchoredPosition ;
			variasiDanStokPosition.y = variasiDanStokY ;
			variasiDanStok.GetComponent < RectTransform > ( ).anchoredPosition = variasiDanStokPosition ;

			var parentHeight = share.transform.parent.gameObject.GetComponent < RectTransform > ( ).sizeDelta.y - 200 ;
			var parentSize = share.transform.parent.gameObject.GetComponent < RectTransform > ( ).sizeDelta ;
			parentSize.y = parentHeight ;
			share.transform.parent.gameObject.GetComponent < RectTransform > ( ).sizeDelta = parentSize ;
		}

		// lamaBarang is hidden only after its check above, which keeps the next reset from
		// repeating the shift.
		lamaBarang.SetActive ( false ) ;
	}

	/// <summary>
	/// Hides every GameObject in dropdownList. An empty array does nothing, and a null entry throws
	/// before later entries are reached.
	/// </summary>
	public virtual void CloseAllDropdown ( )
	{
		for ( int i = 0 ; i < dropdownList.Length ; i ++ )
		{
			dropdownList [ i ].SetActive ( false ) ;
		}
	}

	/// <summary>
	/// These two handlers only set or clear isInputFieldShowed; they do no other work.
	/// </summary>
	public virtual void onInputFieldShowed ( ) => isInputFieldShowed = true ;
	public virtual void onInputFieldHide ( ) => isInputFieldShowed = false ;
	
	/// <summary>
	/// Shows or hides the confirmation object; the camera and gallery handlers below call the hide
	/// form before handing off.
	/// </summary>
	public virtual void ShowDialogConfirmation ( ) => confirmation.SetActive ( true ) ;
	public virtual void HideDialogConfirmation ( ) => confirmation.SetActive ( false ) ;
	
	/// <summary>
	/// prevTakeImageScene is set before the message is sent, so it already holds its value when the
	/// handler runs. SendMessage calls a method named GetImageFromCamera on every MonoBehaviour on
	/// this GameObject and, with no options given, logs an error if none has it.
	/// </summary>
	public virtual void CameraButtonPressed ( )
	{
		allController.prevTakeImageScene = "Add Product" ;
		HideDialogConfirmation ( ) ;
		gameObject.SendMessage ( "GetImageFromCamera" ) ;
	}
	/// <summary>
	/// Same sequence as the camera handler, but it sends GetImageFromGallery instead.
	/// </summary>
	public virtual void GalleryButtonPressed ( )
	{
		allController.prevTakeImageScene = "Add Product" ;
		HideDialogConfirmation ( ) ;
		gameObject.SendMessage ( "GetImageFromGallery" ) ;
	}

	/// <summary>
	/// Each click starts a new UploadBarang coroutine on this MonoBehaviour; Unity stops it if the
	/// GameObject is deactivated or destroyed.
	/// </summary>
	public virtual void OnUploadBarangClicked ( ) => StartCoroutine ( UploadBarang ( ) ) ;
}
