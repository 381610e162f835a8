/*
 * Holds the Inspector-assigned references and string lists for a databank screen: a canvas and a
 * canvas group, five-level dropdown sets in plain, vertical and horizontal variants, title and
 * description texts, article input fields, and buttons for saving, renaming, editing and deleting
 * articles or pages. As public MonoBehaviour fields, Unity serializes them, and references stay
 * null until set.
 */
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public partial class databank : MonoBehaviour
{


	public Canvas Databank;
	public RectTransform content;


	public Image content_vertical;
	public Text descriptiontext;

	public Text description_vertical;
	public Text titletext;
	public Text title_vertical;

	public Dropdown level1;
	public Dropdown level2;
	public Dropdown level3;
	public Dropdown level4;
	public Dropdown level5;
	// dropdowns in vertical:
	public Dropdown level1_vertical;
	public Dropdown level2_vertical;
	public Dropdown level3_vertical;
	public Dropdown level4_vertical;
	public Dropdown level5_vertical;
	// dropdowns in horizontal:
	public Dropdown level1_horizontal;
	public Dropdown level2_horizontal;
	public Dropdown level3_horizontal;
	public Dropdown level4_horizontal;
	public Dropdown level5_horizontal;


	public Button Savecurrentarticle;
	public Button editarticlename;
	public Button deletearticle;

	public InputField enterarticletext;
	public InputField article_horizontal;
	public InputField article_vertical;

	public Button edit;
	public Button edit_vertical;

	public Button deletepage;
	public Button deletepage_vertical;

	public int isdoingarticlex;

	public string Welcomeandinstructions;

	public GameObject notifications;
	public CanvasGroup Databank_vertical;

	/// <summary>
	/// These lists are created at declaration, so they start empty rather than null, and Unity
	/// serializes and lists them in the Inspector.
	/// </summary>
	public List<string> level2list = new List<string>();
	public List<string> level3list2 = new List<string>();
	public List<string> level3list = new List<string>();
	public List<string> level4list = new List<string>();
	public List<string> level4list2 = new List<string>();
	public List<string> level3list3 = new List<string>();
}
