using UnityEngine;

public class DialogTester : MonoBehaviour
{
	private void Start()
	{
	}

	private void OneButtonOk(MUIElement element)
	{
	}

	private void TwoButtonOk(MUIElement element)
	{
	}

	private void TwoButtonCancel(MUIElement element)
	{
	}
}
