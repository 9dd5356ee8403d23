// Reads OneSignal's device state through the OSDevice binding (005). The state is what this example
// registers on the stand-in Java side as the phone's.
// Usage: [user-id] [push-token] [email] [email-user-id] [subscribed true|false]
using System;
using Com.OneSignal.Android;
using Java.Interop;

const string osDevice = "com/onesignal/OSDevice";
string userId = Arg(0, "0f3a9c1e-5b7d-4e2a-9c61-2d8e4f7a1b30"), token = Arg(1, "fcm-token-123"), email = Arg(2, "driver@example.com");
string emailUserId = Arg(3, "e41c7d02-96a8-4f1b-b3e5-7a0d2c9f6e18");
bool subscribed = bool.Parse(Arg(4, "true"));
JavaSide.Answer(osDevice, "getUserId", userId);
JavaSide.Answer(osDevice, "getPushToken", token);
JavaSide.Answer(osDevice, "getEmailAddress", email);
JavaSide.Answer(osDevice, "getEmailUserId", emailUserId);
JavaSide.Answer(osDevice, "isNotificationEnabled", subscribed);
JavaSide.Answer(osDevice, "isSubscribed", subscribed && token.Length > 0);
JavaSide.Answer(osDevice, "isUserSubscribed", subscribed);

var device = new OSDevice();
Console.WriteLine($"user id: {device.UserId}");
Console.WriteLine($"push token: {device.PushToken}");
Console.WriteLine($"email: {device.EmailAddress} (user id {device.EmailUserId})");
Console.WriteLine($"notifications enabled: {device.IsNotificationEnabled}, subscribed: {device.IsSubscribed}, user subscribed: {device.IsUserSubscribed}");

string Arg(int i, string fallback) => args.Length > i ? args[i] : fallback;
