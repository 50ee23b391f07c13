using UnityEngine;
using Xunit;

public class LoginTests
{
	[Fact]
	public void EmptyPasswordIsRefusedWithItsToast()
	{
		App.Start();
		App.Do("load Login", "type username pembeli@sylelin.test", "tap Login_Controller OnLoginClicked");
		App.Shows("Username & Password tidak boleh kosong");
		Assert.Equal(0, PlayerPrefs.GetInt("IsLoggedIn"));
	}
}
